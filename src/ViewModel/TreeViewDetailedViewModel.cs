/*
 * Queries the top-level categories from a MySQL database when constructed and keeps them, in id
 * order, as a list for the window to bind to. The connection string is read from configuration as
 * the object is created, before the query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using MySql.Data.MySqlClient;
using System.Windows.Controls;
using TreeViewDetailed.Model;

namespace TreeViewDetailed.ViewModel
{
    public class TreeViewDetailedViewModel
    {
        public List<CategoriesListModel> CategoriesList { get; set; }


        /// <summary>
        /// If no "JoomlaCon" entry exists, the lookup yields null and this throws, so construction
        /// fails.
        /// </summary>
        string JoomlaConStr = ConfigurationManager.ConnectionStrings["JoomlaCon"].ConnectionString;

        public TreeViewDetailedViewModel()
        {
            using MySqlConnection connection = new MySqlConnection(JoomlaConStr);
            // Only level 0 rows are read, in ascending id order.
            String SqlSelectStr = "select * from jos_categories where level = 0 order by id ";
            using MySqlCommand command = new MySqlCommand(SqlSelectStr, connection);
            // The connection, command and reader are disposed when this constructor ends, even when reading a row throws.
            connection.Open();
            using MySqlDataReader dataReader = command.ExecuteReader();

            CategoriesList = new List<CategoriesListModel>();
            while (dataReader.Read())
            {
                // An id whose text is not an integer makes int.Parse throw and stops construction.
                CategoriesList.Add(new CategoriesListModel { Name = dataReader["title"].ToString(), Id = int.Parse(dataReader["id"].ToString()) });
            }
        }

    }
}
