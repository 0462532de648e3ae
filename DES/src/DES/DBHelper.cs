using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Configuration;using System.Data.SqlClient;using System.Data;
namespace DES{class DBHelper{public static string connStr=ConfigurationManager.ConnectionStrings["connStr"].ConnectionString;}}
