/*
 * Manages shared MySQL connections and sets up a new database with its tables. openConnection
 * builds one connection string from GlobalVars and lazily creates con1, con2 and con3 on it, plus
 * con4 on another database of the same server. TestConnection checks arbitrary credentials with a
 * throwaway connection and touches no static field. CreateDataBase works through cmd1, so it needs
 * either isFirst or an earlier openConnection. The connect methods report failure as returned
 * text, while CreateDataBase lets failures in its create and schema steps propagate to the caller.
 */
using System;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace FenveDor.MYSQL
{
    public class MySQLClass
    {
        /// <summary>
        /// con1 and cmd1 form the main pair. openConnection creates them from GlobalVars while con1
        /// is null, and CreateDataBase with isFirst replaces them with a root connection. cmd1 is
        /// one shared command, so each use overwrites the CommandText of the previous one.
        /// </summary>
        public static MySqlConnection con1 = null;

        public static MySqlCommand cmd1 = null;
        /// <summary>
        /// con2/cmd2 and con3/cmd3 open the same database as con1 but as separate sessions. A data
        /// reader left open on one of them does not block commands on another.
        /// </summary>
        public static MySqlConnection con2 = null;
        public static MySqlCommand cmd2 = null;
        public static MySqlConnection con3 = null;
        public static MySqlCommand cmd3 = null;
        /// <summary>
        /// con4/cmd4 point at a second database on the same host, opened by openConnection only on
        /// a best-effort basis.
        /// </summary>
        public static MySqlConnection con4 = null;
        public static MySqlCommand cmd4 = null;
        public static MySqlConnection ConLog = null;
        public static MySqlCommand CmdLog = null;
        public static MySqlConnection ConTimer = null;
        public static MySqlCommand CmdTimer = null;

        /// <summary>
        /// The constructor is private, so the class is used only through its static members.
        /// </summary>
        MySQLClass() { }
        /// <summary>
        /// Opens a fresh connection with the given credentials and returns "Yes" on success or the
        /// exception message on failure. The finally block closes and disposes the connection on
        /// both paths, so nothing is cached.
        /// </summary>
        static public async Task<string> TestConnection(string Host, string Name, string User, string Password)
        {
            // Single quotes in the password are doubled so the value stays inside its quoted
            // segment; for example it's becomes 'it''s'. This probe uses a 10-second timeout,
            // whereas openConnection uses 1 second, and it sets SSL off with public key retrieval
            // allowed.
            string theConString = "SERVER= " + Host + ";DATABASE=" + Name + ";UID=" + User + ";PASSWORD='" + Password?.Replace("'", "''") + "';charset=utf8; Connection Timeout=10;Convert Zero Datetime=True;Allow Zero Datetime=True;SslMode=none;AllowPublicKeyRetrieval=True;Allow User Variables=True;";
            // The variable is declared outside the try so finally can reach it. It is still null
            // if the constructor throws, which is why finally checks it.
            MySqlConnection con = null;
            try
            {
                con = new MySqlConnection(theConString);
                await con.OpenAsync();
                return "Yes";
            }
            catch (Exception e)
            {                
                // The error text itself is the result, so callers must compare against "Yes"
                // exactly to detect success.
                return e.Message;
            }
            finally
            {
                // Close and dispose errors are swallowed, because an exception thrown in finally
                // would replace the result already returned by try or catch.
                try
                {
                    if (con != null)
                        await con.CloseAsync();
                    if (con != null)
                        await con.DisposeAsync();
                }
                catch { }
            }              
        }
        /// <summary>
        /// Lazily creates and opens the shared connections. Each connection is created only while
        /// it is null and opened only while its State is Closed, so repeated calls reuse what
        /// already exists. It returns lowercase "yes" when con1, con2 and con3 open without
        /// throwing; otherwise it returns the message of the first exception.
        /// </summary>
        static public String openConnection()
        {
            string ret = "";
            // The string is rebuilt from GlobalVars on every call but used only for connections
            // that are still null. Changing GlobalVars therefore does not affect con1 to con3 once
            // they exist. The 1-second timeout makes an unreachable server fail quickly.
            string theConString = "SERVER= "+ GlobalVars.theDBHost + ";DATABASE="+ GlobalVars.theDBName + ";UID="+ GlobalVars.theDBUser + ";PASSWORD='"+ GlobalVars.theDBPassword?.Replace("'", "''") + "';charset=utf8; Connection Timeout=1;Convert Zero Datetime=True;Allow Zero Datetime=True;";
            // con1 is created outside both try blocks, so anything thrown while constructing it
            // reaches the caller instead of being returned as text.
            if (MySQLClass.con1 == null)
            {
                MySQLClass.con1 = new MySqlConnection(theConString);
                MySQLClass.cmd1 = MySQLClass.con1.CreateCommand();
            }
            try
            {
                // con4 uses the same host and credentials with a fixed database name. Its own try
                // has an empty catch, so failing to create or open it never changes the returned
                // value.
                if (con4 == null)
                {
                    con4 = new MySqlConnection("SERVER= " + GlobalVars.theDBHost + ";DATABASE=ITQANDB;UID=" + GlobalVars.theDBUser + ";PASSWORD='" + GlobalVars.theDBPassword?.Replace("'", "''") + "';charset=utf8; Connection Timeout=1;Convert Zero Datetime=True;Allow Zero Datetime=True;");
                    cmd4 = con4.CreateCommand();
                }
                // The State check avoids calling Open on a connection that is already open, which
                // would throw.
                if (con4.State == System.Data.ConnectionState.Closed)
                    con4.Open();
            }
            catch
            {

            }
            try
            {
                if (MySQLClass.con1.State == System.Data.ConnectionState.Closed)
                    MySQLClass.con1.Open();
                // ret is set right after con1 opens. If con2 or con3 then throws, the catch
                // overwrites it, so "yes" means none of the three threw.
                ret = "yes";

                // con2 and con3 are reached only if con1 opened, because an exception from con1
                // jumps straight to the catch.
                if (MySQLClass.con2 == null)
                {
                    MySQLClass.con2 = new MySqlConnection(theConString);
                    MySQLClass.cmd2 = MySQLClass.con2.CreateCommand();
                }
                if (MySQLClass.con2.State == System.Data.ConnectionState.Closed)
                    MySQLClass.con2.Open();
                if (con3 == null)
                {
                    con3 = new MySqlConnection(theConString);
                    cmd3 = con3.CreateCommand();
                }
                if (con3.State == System.Data.ConnectionState.Closed)
                    con3.Open();
            }
            catch (Exception ex)
            {
                // Only the first failure is reported. Connections after the failing one are not
                // attempted on this call.
                ret = ex.Message;
            }
            return ret;
        }
        /// <summary>
        /// Creates the named database if it is absent and switches cmd1 to it. It then runs the
        /// whole table schema as one multi-statement command and tries to grant root full
        /// privileges and set root's password to GlobalVars.theDBPassword. Without isFirst, cmd1
        /// must already exist from openConnection, otherwise the first Execute throws on a null
        /// cmd1. Errors in the create, use and schema steps propagate; errors in the privilege
        /// steps are swallowed.
        /// </summary>
        public static void CreateDataBase(string DBName, bool isFirst = false, string rootPassword = "")
        {
            if (isFirst)
            {
                con1 = new MySqlConnection("SERVER= 127.0.0.1;DATABASE=mysql;UID=root;PASSWORD='" + rootPassword?.Replace("'", "''") + "';charset=utf8; Connection Timeout=1;");
                cmd1 = con1.CreateCommand();
                con1.Open();
            }
            // Backticks in the name are doubled and the whole name is wrapped in backticks, so it
            // is read as one identifier; for example a`b becomes `a``b`.
            string quotedName = "`" + DBName?.Replace("`", "``") + "`";
            cmd1.CommandText = "CREATE DATABASE IF NOT EXISTS " + quotedName + " CHARACTER SET utf8 COLLATE utf8_general_ci;";
            cmd1.ExecuteNonQuery();
            // Switching the session database makes the unqualified table names in the schema land
            // in the new database.
            cmd1.CommandText = "use " + quotedName + ";";
            cmd1.ExecuteNonQuery();
            // Every statement in the script uses IF NOT EXISTS, so running it against an existing
            // database leaves its existing tables unchanged.
            cmd1.CommandText = getSchema();
            cmd1.ExecuteNonQuery();
            try
            {
                // When this succeeds, the USE leaves cmd1's session on the mysql database, so
                // later commands on cmd1 run there unless they switch back.
                cmd1.CommandText = "USE mysql;GRANT ALL PRIVILEGES ON *.* TO 'root'@'localhost' WITH GRANT OPTION;FLUSH PRIVILEGES;";
                cmd1.ExecuteNonQuery();
                // This try is nested, so an ALTER USER failure is swallowed here while the grant
                // already executed stays in place.
                try
                {
                    // Root gets the password that GlobalVars' connections use.
                    using (MySqlCommand alter = new MySqlCommand("ALTER USER 'root'@'localhost' IDENTIFIED BY @password;", con1))
                    {
                        // The password is bound as a parameter instead of being concatenated into
                        // the SQL text, so quotes in it need no escaping.
                        alter.Parameters.AddWithValue("@password", GlobalVars.theDBPassword);
                        alter.ExecuteNonQuery();
                    }
                }
                catch(Exception)
                { }
            }
            catch { }
        }
        /// <summary>
        /// Concatenates one CREATE TABLE IF NOT EXISTS statement per table into a single script
        /// that CreateDataBase runs in one call. Each statement ends with a semicolon, which a new
        /// table must also have. Every table uses MyISAM with utf8 as the default charset.
        /// </summary>
        static string getSchema()
        {
            string s;
            s = "create table if not exists files (fileid bigint auto_increment,filedesc varchar(300),fileext varchar(10),filetype varchar(10),accountid varchar(30),itemid varchar(30),moneyid bigint,moneydetid bigint,filedate datetime,filenote text,primary key(fileid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists systemoptions (optionid bigint,optionval text,optiondesc varchar(100), hints text, primary key(optionid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists notes (noteid bigint auto_increment,notetype varchar(20),notemanualid varchar(300),notecategory varchar(1),notetitle varchar(300),noteusers varchar(100),noteaccountid varchar(30),noteroomid int,notef varchar(1),notedate1 datetime,notedate2 datetime,notedate3 datetime,notef1 varchar(300),notef2 varchar(300),notef3 varchar(300),notef4 varchar(300),notef5 varchar(300),notef6 varchar(300),notef7 varchar(300),notef8 varchar(300),notef9 varchar(300),notef10 varchar(300),notef11 varchar(300),notef12 varchar(300),notef13 varchar(300),notebody text,notepriority int,notechecked varchar(1),noterepetition varchar(300),notefileext varchar(5),noterefid bigint,primary key(noteid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists mgroups (groupid int auto_increment,groupstring varchar(200) unique,groupdescription varchar(300),primary key(groupid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists groupjoins (groupid  int,accountid varchar(30),primary key(groupid, accountid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // bool is MySQL's alias for tinyint(1), so branchrequest holds 0 or 1 and defaults to
            // 0.
            s = s + "create table if not exists banks (bankid int auto_increment,bankstring varchar(100),banknameen varchar(100),location varchar(100),branchrequest bool default false,code varchar(10),primary key(bankid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists money (moneyid bigint auto_increment,moneytype varchar(10),moneystring varchar(300),moneydate datetime,moneyinsertdate datetime,currid int,currval double,moneyuserid int,typecntr int,moneynotes1 text,moneynotes2 text,monayhand text,moneyprjid bigint,fileid bigint,isactive char(1),primary key(moneyid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // Under MyISAM, an auto_increment column placed second in a composite key is numbered
            // separately for each value of the first column. For example, moneyid 5 gets detid 1,
            // 2 and so on, and moneyid 6 starts again at 1. ordersdet and invoicesdet follow the
            // same rule.
            s = s + "create table if not exists moneydet (moneyid bigint,detid bigint auto_increment,theaccountid varchar(30),moneydetstring varchar(300),moneydettype varchar(300) default '',moneypos double,moneyneg double,checks bigint,theinvoiceid bigint,primary key(moneyid,detid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists checksdet (checkid bigint auto_increment,moneyid bigint,status varchar(10),checkdate datetime,checkvalue double,chid varchar(10),bankid int,checkstring varchar(50),checknote text,checkback text,branchbank varchar(100),returned varchar(200) default '',accountownerno varchar(100),refid bigint,primary key(checkid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists items(itemid varchar(30),itemstring varchar(300),barcode varchar(10000),itemtype varchar(30),itemcost double,itemunit varchar(50),itemparent varchar(30),itemdefstore int,itemmax int,itemmin1 int,itemmin2 int,expdays int,itemnote text,chrange int,prop1 text,prop2 text,prop3 text,prop4 text,prop5 text,prop6 text,prop7 text,prop8 text,prop9 text,isactive varchar(1),primary key(itemid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists itemstypes( itemtypeid varchar(30), itemtypestring varchar(30),  tag1 varchar(1),  tag2 varchar(1),  tag3 varchar(1),  tag4 varchar(1),  ordernum int,  isactive varchar(1), primary key(itemtypeid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists orders(orderid bigint auto_increment,theaccountid varchar(30),ordernote text,orderdate datetime,getdate datetime,currid int,currval double,ordertype varchar(10),manualid varchar(20),theuserid varchar(150),orderstatus int,outdateid int,noteinvis text,imagescount int,primary key(orderid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists ordersdet(theorderid bigint,detid int auto_increment,quantity decimal(30,6),status varchar(10),col1 double,col2 double,col3 double,col4 double,col5 varchar(30),col6 varchar(30),spcol7 varchar(300),spcol8 varchar(300),spcol9 varchar(300),size varchar(300),color varchar(300),tsize varchar(300),tqnts varchar(300),unitid bigint,note1 varchar(300),note2 varchar(300),invcost varchar(30),cost double,price double,storeid int default 1,refid int default 0 ,theuserid int,theitemid varchar(100),primary key(theorderid,detid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // archivedorders and archivedordersdet repeat the column lists of orders and
            // ordersdet. The pairs stay column-compatible only if they are edited together.
            s = s + "create table if not exists archivedorders(orderid bigint auto_increment,theaccountid varchar(30),ordernote text,orderdate datetime,getdate datetime,currid int,currval double,ordertype varchar(10),manualid varchar(20),theuserid varchar(150),orderstatus int,outdateid int,noteinvis text,imagescount int,primary key(orderid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists archivedordersdet(theorderid bigint,detid int auto_increment,quantity decimal(30,6),status varchar(10),col1 double,col2 double,col3 double,col4 double,col5 varchar(30),col6 varchar(30),spcol7 varchar(300),spcol8 varchar(300),spcol9 varchar(300),size varchar(300),color varchar(300),tsize varchar(300),tqnts varchar(300),unitid bigint,note1 varchar(300),note2 varchar(300),invcost varchar(30),cost double,price double,storeid int default 1,refid int default 0 ,theuserid int,theitemid varchar(100),primary key(theorderid,detid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists invoices(invoiceid bigint auto_increment,theaccountid varchar(30),invoicenote text,invoicedate datetime,getdate datetime,invoicetype varchar(10),manualid text,maintenanceid int,resourceid int,totvalue double,taxid int,discountid int,discountvalue varchar(15),theprojectid bigint,imagescount int,primary key(invoiceid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists invoicesdet(theinvoiceid bigint,detid int auto_increment,quantity decimal(30,6),status varchar(10),col1 double,col2 double,col3 double,col4 double,col5 varchar(300),col6 varchar(300),spcol7 varchar(300),spcol8 varchar(300),spcol9 varchar(300),size varchar(300),color varchar(300),tsize varchar(300),tqnts varchar(300),unitid bigint,note1 varchar(300),note2 varchar(300),invcost varchar(30),price double,storeid int default 1,theitemid varchar(100),used double,primary key(theinvoiceid,detid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";            
            s = s + "create table if not exists itemslastprices(theaccountid varchar(30),theitemid varchar(30),cost double,field1 double,itemunit varchar(100),primary key(theaccountid, theitemid,itemunit) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // MyISAM parses FOREIGN KEY clauses but does not enforce them. The cascade rules here
            // therefore have no effect, and the accounts table is not needed for this statement to
            // succeed.
            s = s + "create table if not exists accountrelations (accountid  varchar(30),accrelated_id  varchar(30),relationname  varchar(30),primary key(accountid,accrelated_id),foreign key (accountid) references accounts(accountid) on update cascade on delete cascade,foreign key (accrelated_id) references accounts(accountid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists salariessystems (sid  int not null,hourpay  double,addhourfactor double,primary key(sid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists employees (employeeid  varchar(30) not null ,employeestring varchar(200) not null, hierarchy varchar(200),numofchildren  int,costperhour  double,relathionship  char,salary double, grpid int, attendanceid  int,projectid  bigint,fingerprint text,fingersize int,primary key(employeeid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists employeesreport (employeeid  varchar(30) not null ,month int not null, score double not null, primary key(employeeid,month)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists employeesevaluationpar (parid  int not null  auto_increment,parstring varchar(200) not null, pardescription varchar(200) , parwieght double, isactive varchar(1),primary key(parid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists employeesevaluationdetails (employeeid  varchar(30) not null ,month int not null, parid int not null, parvalue double, note  varchar(150) ,primary key(employeeid,month,parid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists employeesevaluationresults (employeeid  varchar(30) not null ,month int not null, result double, positives varchar(200), negatives varchar(200), primary key(employeeid,month)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists maintenance (maintenanceid  bigint auto_increment,cause  text,problem text,solution text,notes text,state varchar(10),startdate date,enddate date,etcost double,ettime varchar(10),resourceid int,primary key(maintenanceid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists maintenanceemployees (maintempid  bigint auto_increment,mdate date,starthour time,endhour time,tcost varchar(30),maintenanceid int,empid varchar(30),isactive varchar(1),primary key(maintempid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists words( wordid varchar(100), langid varchar(30),  wordstring varchar(200),  type varchar(100), primary key(wordid,langid,type)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // Here detid comes first in the key, so unlike moneydet it is numbered across the
            // whole table rather than per invoice.
            s = s + "create table if not exists costsdet(theinvoiceid bigint,detid int auto_increment,quantity decimal(30,6),cost double,price double,theitemid varchar(100),relatedinvoiceid bigint default 0,relateddetid int default 0,primary key(detid,theinvoiceid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists styling( styleid varchar(30), x int,  y int,  color int,  size varchar(1),  styleicon varchar(35),  form varchar(35),  stylestring varchar(35),  page int,  fun varchar(35),  styleapp int, primary key(styleid,x,y,page,fun)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists privileges(privilegeid varchar(30),thecategoryid bigint,privilegeval varchar(50),privilegedesc varchar(100),primary key(privilegeid,thecategoryid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists accountsearchers(searcherid varchar(30),searchertype varchar(110),primary key(searcherid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists holidays(holidayid int auto_increment,description varchar(30),date date,sysid int,primary key(holidayid) ) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists breaks(breakid int auto_increment,start datetime,end datetime,type int,sysid int,primary key(breakid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists production(productionid bigint auto_increment,productionstring varchar(300),invoicebuyid bigint,invoicesellid bigint,costmoneyid bigint,productiondate datetime,note text,isactive char(1),primary key(productionid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists itempartition(partitionid bigint auto_increment,partitionstring varchar(300),invoicebuyid bigint,invoicesellid bigint,costmoneyid bigint,partitiondate datetime,note text,isactive char(1),primary key(partitionid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // itemserials has no primary key, so duplicate rows are accepted.
            s = s + "create table if not exists itemserials(serialstring varchar(300),invoiceid bigint,invoicedetid int,itemid varchar(100),status varchar(100),enddate date,usedinvoice bigint,usedinvoicedetid int) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists transferitems(transferitemid bigint auto_increment,transferitemstring varchar(300),invoicebuyid bigint,invoicesellid bigint,transferitemdate datetime,note text,isactive char(1),primary key(transferitemid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists generalinsurances(insuranceid bigint auto_increment,insurancestring varchar(300),clientaccountid varchar(30),incomeaccountid varchar(30),moneyinid bigint,moneyinsuranceid bigint,insurancedate datetime,startdate datetime,enddate datetime,insurancetype varchar(30),insuranceamount double,installmentvalue double,note text,isactive char(1),primary key(insuranceid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists hrattsystems (sysid int not null auto_increment,sysstring  varchar(30),systype  int ,starthour  time,endhour time,beforestart bool,substitute bool,numholdaydays varchar(10),totalminutes int,overtimefactor double,numvacday int,numvacsick int,isactive varchar(1),isramadanactive varchar(1),lateafter int,extraafter int,startdateram  datetime,enddateram datetime,starthourram  time,endhourram time,totalminutesram int,maxworkminutes int,shiftminutes int,ramshiftminutes int,plusholday bool,costbymonth bool,computevac bool,startholidaydate datetime,weakholidays varchar(10),overdaystimefactor double,primary key(sysid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            // As with accountrelations, this foreign key is not enforced under MyISAM.
            s = s + "create table if not exists hrattready (empid  varchar(30) ,tdate  date,starthour  datetime,endhour datetime,totalminutes int,overtime int,minstime int,totalbreakminutes int,shiftminutes int,edited varchar(1),processed varchar(1),complete varchar(1),holiday varchar(1),primary key(empid, tdate),foreign key (empid) references employees(employeeid) on update cascade on delete cascade) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists hrattnotready (empid  varchar(30) ,transinfo  datetime,shiftminutes  int,edited  varchar(30) ,inouttype  varchar(10) ,processed varchar(1) ,attsysid int(11) ,primary key(empid,transinfo)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists androidprofiles (profileid bigint(20) not null auto_increment,profilestring varchar(255) not null,users varchar(150) ,primary key(profileid,profilestring)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            s = s + "create table if not exists androidsystemoptions (profileid bigint(20) not null,optionid bigint(20) not null,optionval text,optiondesc varchar(100),optionhint text ,primary key(profileid, optionid)) ENGINE=MyISAM DEFAULT CHARSET=utf8; ";
            s = s + "create table if not exists taxcalculations (type char(3),id bigint,year int, month int, primary key(type,id)) ENGINE=MyISAM DEFAULT CHARSET=utf8; ";


            s = s + "create table if not exists reports ( id bigint not null auto_increment ,  reportname varchar(100),  header varchar(100),  isautogenerated tinyint(1),  datasorce  text,  tags varchar(200),  priority double,  rectanglerowcount int(11) ,  rectanglecolumncount int(11) ,  primary key (id)) ENGINE=MyISAM DEFAULT CHARSET=utf8; ";
            // type, filterby and defaultfilter are ENUM columns, so code writing them must use
            // exactly these lowercase labels.
            s = s + "create table if not exists reportsfields( id bigint not null auto_increment , reportid bigint not null, fieldname varchar(200), type enum('system_int64','system_int32','system_string','system_datetime','system_double','sum'), position varchar(50), filterby enum('none','text','between','comparison','checkbox','searcher','equal'), defaultfilter enum('none','equals','notequals','between','notbetween','like','notlike','greaterthan','greaterorequals','lessthan','lessorequals','in','notin'), refsum varchar(200), defaultvalueexpression varchar(50), defaultshow tinyint(1), defaulttitle varchar(150), infofilter varchar(50), format varchar(100), orderfield  int(10), orderfilter  int(10), primary key (id)) ENGINE=MyISAM DEFAULT CHARSET=utf8; ";
            s = s + "create table if not exists reportfieldsspecificationsforuser( id bigint not null auto_increment , reportfieldid bigint not null, userid int(11) not null, customizename varchar(50), title varchar(50), showinreport  tinyint(1), orderinreport int(10), width double, textalign enum('left','center','right') ,  position varchar(10), orderby enum('none','asc','desc') ,  defaultfilter enum('none','equals','notequals','between','notbetween','like','notlike','greaterthan','greaterorequals','lessthan','lessorequals','in','notin'), primary key (id , userid)) ENGINE=MyISAM DEFAULT CHARSET=utf8; ";
            s = s + "create table if not exists reportspecificationsforuser(  id bigint not null auto_increment ,  reportid bigint not null,  userid int(11) not null, pagetype enum('letter','a3','a4','a5','custom'), pagelayout  enum('portrait','landscape'), papersetting varchar(100),  header varchar(100), customizename varchar(100), cover varchar(100), footer varchar(100), margintop double, marginbottom double, marginleft double, marginright double, rectanglerowcount int(11) ,  rectanglecolumncount int(11) ,  primary key (id , userid)) ENGINE=MyISAM DEFAULT CHARSET=utf8;";
            return s;
        }


    }



}
