/*
 * Reads, deletes and inserts rows of the PostgreSQL table tsbPayAttPaidFrom, where each row holds
 * one field name and its content under a key and sequence number. NewCommand builds every command
 * on its own new connection and binds keys and seq, so callers only add any further parameters.
 * The read path fills a DataTable through an adapter, while Execute runs the other statements;
 * both dispose the command and connection when done.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace DB.tsbPayAttPaidFrom.DAT
{
    public class tsbPayAttPaidFrom
    {
        public DataTable GettsbPayAttPaidFromDT(string keys, int seq)
        {
            DataTable dt = new DataTable();

            // The quoted aliases keep the column names mixed-case, since PostgreSQL folds unquoted
            // names to lower case.
            NpgsqlCommand cmd = NewCommand("SELECT tsbFieldName AS \"tsbFieldName\", tsbContent AS \"tsbContent\" FROM tsbPayAttPaidFrom WHERE tsbKeys = @keys AND tsbSeq = @seq", keys, seq);

            using (cmd.Connection)
            using (cmd)
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
            {
                // Fill opens a closed connection itself and closes it again, so no explicit Open
                // is needed here.
                da.Fill(dt);
            }

            return dt;
        }

        public void DeletePayAttPaidFrom(string keys, int seq)
        {
            // Removes every field row stored under this key and sequence pair.
            Execute(NewCommand("DELETE FROM tsbPayAttPaidFrom WHERE tsbKeys = @keys AND tsbSeq = @seq", keys, seq));
        }

        public void InsertPayAttPaidFrom(string keys, int seq, string fieldName, string content)
        {
            NpgsqlCommand cmd = NewCommand("INSERT INTO tsbPayAttPaidFrom (tsbKeys, tsbSeq, tsbFieldName, tsbContent) VALUES (@keys, @seq, @fieldName, @content)", keys, seq);
            cmd.Parameters.AddWithValue("fieldName", fieldName);
            cmd.Parameters.AddWithValue("content", content);
            Execute(cmd);
        }

        private NpgsqlCommand NewCommand(string sql, string keys, int seq)
        {
            NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["tsbPayAttPaidFrom"].ConnectionString);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("keys", keys);
            cmd.Parameters.AddWithValue("seq", seq);
            return cmd;
        }

        private void Execute(NpgsqlCommand cmd)
        {
            using (cmd.Connection)
            using (cmd)
            {
                // ExecuteNonQuery needs an open connection, unlike the adapter's Fill.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
