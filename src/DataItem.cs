namespace School
{
    /// <summary>
    /// An entry of the id/text combo boxes (fee types, months, accounts, divisions): the id the
    /// code reads back from the selected item, and the text the combo box shows.
    /// </summary>
    public class DataItem
    {
        public int idField;
        public string dataField;

        public DataItem(int id, string data)
        {
            idField = id;
            dataField = data;
        }

        public override string ToString()
        {
            return dataField;
        }
    }
}
