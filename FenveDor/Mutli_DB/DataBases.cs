/*
 * One saved database connection entry: a Guid identity, a display title, and the host, name, user
 * and password.
 */
using System;

namespace FenveDor.Mutli_DB
{
    [Serializable]
    public class DataBases
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public string DBHost { get; set; }
        public string DBName { get; set; }
        public string DBUser { get; set; }
        public string DBPassword { get; set; }


    }


}
