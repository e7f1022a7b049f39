using System.Configuration;
using System.Linq;
using MySql.Data.MySqlClient;
using TreeViewDetailed.ViewModel;
using Xunit;

namespace TreeViewDetailed.Tests
{
    public class TreeViewDetailedViewModelTests
    {
        /// <summary>
        /// An open connection to the test database, from the pool that the view model uses too.
        /// </summary>
        static MySqlConnection Open()
        {
            var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["JoomlaCon"].ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Makes jos_categories in the test database anew with these rows, in this order.
        /// </summary>
        static void Seed(params (int id, string title, int level)[] rows)
        {
            using (var connection = Open())
            {
                new MySqlCommand("drop table if exists jos_categories; create table jos_categories (id int, title varchar(100), level int)", connection).ExecuteNonQuery();
                foreach (var row in rows)
                {
                    var insert = new MySqlCommand("insert into jos_categories values (@id, @title, @level)", connection);
                    insert.Parameters.AddWithValue("@id", row.id);
                    insert.Parameters.AddWithValue("@title", row.title);
                    insert.Parameters.AddWithValue("@level", row.level);
                    insert.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void ReadsLevelZeroCategoriesInIdOrder()
        {
            Seed((7, "News", 0), (3, "Sport", 1), (2, "About", 0));
            var categories = new TreeViewDetailedViewModel().CategoriesList;
            Assert.Equal(new[] { "2 About", "7 News" }, categories.Select(c => c.Id + " " + c.Name));
        }

        [Fact]
        public void NoLevelZeroRowsLeavesTheListEmpty()
        {
            Seed((3, "Sport", 1));
            Assert.Empty(new TreeViewDetailedViewModel().CategoriesList);
        }

        [Fact]
        public void ReadingTheCategoriesGivesItsConnectionBack()
        {
            Seed((2, "About", 0));
            // The pool hands the next connection the same server thread only once the view model has given its own back.
            int PooledServerThread() { using (var connection = Open()) return connection.ServerThread; }
            var before = PooledServerThread();
            new TreeViewDetailedViewModel();
            Assert.Equal(before, PooledServerThread());
        }
    }
}
