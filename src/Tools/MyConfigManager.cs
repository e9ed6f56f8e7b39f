/*
 * Rewrites the MyEntity connection string in the executable's config file into Entity Framework
 * metadata form wrapped around the current MySQL connection string. It then saves the file and
 * reloads the section, and any error is shown and logged but not rethrown.
 */
using System;
using System.Configuration;

namespace MelteVo.Tools
{
    public static class MyConfigManager
    {
        public static void ModifyConfigurationManager()
        {
            try
            {
                string myconnectionString = $"metadata=res://*/Data.MyModel.csdl|res://*/Data.MyModel.ssdl|res://*/Data.MyModel.msl;\r\nprovider=MySql.Data.MySqlClient;\r\nprovider connection string='{MyConnection.ConString(true)}'";

                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // If no MyEntity entry exists, the indexer returns null and this line throws,
                // which the catch below handles.
                configuration.ConnectionStrings.ConnectionStrings["MyEntity"].ConnectionString = myconnectionString;
                configuration.Save(ConfigurationSaveMode.Modified, true);
                // Reloads the cached section so later reads in this process see the new string.
                ConfigurationManager.RefreshSection("connectionStrings");
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
