// Stand-in for SQL Server: adapts System.Data.SQLite.EF6 1.0.115.5, built for System.Data.SQLite 1.0.x,
// to 2.0.4 (its manifest, and last_rows_affected() that its INSERTs call). EF6 finds it by itself.
namespace WebApplicationFyp.Models
{
    using System;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.SQLite;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml;

    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", new SQLiteServices());
        }
    }

    public class SQLiteServices : DbProviderServices
    {
        private const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
        private static readonly Assembly Provider = typeof(System.Data.SQLite.EF6.SQLiteProviderFactory).Assembly;
        private readonly DbProviderServices inner = (DbProviderServices)Activator.CreateInstance(Provider.GetType("System.Data.SQLite.EF6.SQLiteProviderServices"), true);

        public SQLiteServices()
        {
            SQLiteConnection.Changed += (sender, e) =>
            {
                SQLiteConnection connection = (SQLiteConnection)sender;
                if (e.EventType == SQLiteConnectionEventType.Opened)
                {
                    connection.BindFunction(new SQLiteFunctionAttribute("last_rows_affected", 0, FunctionType.Scalar), (SQLiteInvokeDelegate)((name, args) => connection.Changes), null);
                }
            };
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            return inner.CreateCommandDefinition(manifest, tree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return inner.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string token)
        {
            Type type = Provider.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
            object manifest = FormatterServices.GetUninitializedObject(type);
            object xml = type.GetMethod("GetProviderManifest", Hidden).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(Hidden, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new[] { xml });
            type.GetMethod("SetFromOptions", Hidden).Invoke(manifest, new object[] { SQLiteConnection.ParseConnectionString(null, token, false, true, false) });
            return (DbProviderManifest)manifest;
        }
    }
}
