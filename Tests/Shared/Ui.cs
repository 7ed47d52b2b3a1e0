// Drives a part's main form as a user would: private members by reflection, the message loop by
// DoEvents; and plain SQL on the tests' database. Each test project adds its own message answering.
using System;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)Field(o.GetType(), name).GetValue(o);

        public static void Set(object o, string name, object value) => Field(o.GetType(), name).SetValue(o, value);

        /// <summary>Runs the method with as many parameters as args; an exception it throws is thrown as it is.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            try { return Array.Find(o.GetType().GetMethods(All), m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>The field of that name on the type or on one of its base types.</summary>
        public static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All);
                if (field != null) return field;
            }
            throw new MissingFieldException(type.Name, name);
        }

        /// <summary>Runs a handler named like "BtnNext_Click" with no sender.</summary>
        public static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);

        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public static void Exec(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
