/*
 * Holds a category's name and id, plus a list of nested categories.
 */
using System.Collections.Generic;

namespace TreeViewDetailed.Model
{
    public class CategoriesListModel
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public List<CategoriesListModel> Categories { get; set; }
    }
}
