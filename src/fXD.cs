using MySql.Data.MySqlClient;
using System;

namespace SolvoTec
{
    /// <summary>
    /// Reads from the XD database at globals.csXD.
    /// </summary>
    public static class fXD
    {
        /// <summary>
        /// Returns the Stock of the item with the given KeyId, a message when there is no such
        /// item, or the database error's message.
        /// </summary>
        public static string getStockXD(string KeyId)
        {
            try
            {
                using (MySqlConnection con = new MySqlConnection(globals.csXD))
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand("SELECT Stock FROM symenia_vwos_items WHERE KeyId=@KeyId", con);
                    cmd.Parameters.AddWithValue("@KeyId", KeyId);
                    object stock = cmd.ExecuteScalar();
                    return stock == null ? "O artigo com KeyId " + KeyId + " não existe no XD." : stock.ToString();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
