/*
 * Gives tests direct SQL access to the local MariaDB server over its Unix socket, as the current
 * OS user. Make drops and recreates a database and then runs statements in it. Run executes
 * statements whose results are ignored. Rows returns a query's rows as strings for simple
 * comparison. Every call opens and disposes its own connection, so nothing is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySqlConnector;

namespace SQLObjectScripter.Tests
{
    //the test's own SQL against the MariaDB server on this machine
    static class Db
    {
        //a small shop: basket references customer, best_customers selects from customer_totals,
        //so that dependency order differs from name order
        public static readonly string[] Shop =
        {
            "CREATE TABLE customer (id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50) NOT NULL, email VARCHAR(100) NULL, "
                + "UNIQUE KEY ux_customer_email (email), KEY ix_customer_name (name))",
            "CREATE TABLE basket (id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, customer_id INT NOT NULL, total DECIMAL(10,2) NOT NULL DEFAULT 0, "
                + "placed DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, note TEXT, KEY ix_basket_customer_placed (customer_id, placed), "
                + "CONSTRAINT fk_basket_customer FOREIGN KEY (customer_id) REFERENCES customer (id) ON DELETE CASCADE)",
            "CREATE VIEW customer_totals AS SELECT customer_id, SUM(total) AS total FROM basket GROUP BY customer_id",
            "CREATE VIEW best_customers AS SELECT c.name, t.total FROM customer c JOIN customer_totals t ON t.customer_id = c.id WHERE t.total > 100",
            "CREATE PROCEDURE baskets_of(IN who INT)\nBEGIN\n  SELECT id, total FROM basket WHERE customer_id = who ORDER BY id;\nEND",
            "CREATE FUNCTION with_tax(amount DECIMAL(10,2)) RETURNS DECIMAL(10,2) DETERMINISTIC\nRETURN amount * 1.2",
            "INSERT INTO customer (name, email) VALUES ('Ann', 'ann@example.com'), ('Bob', NULL)",
            "INSERT INTO basket (customer_id, total) VALUES (1, 150), (1, 20), (2, 30)",
        };

        //makes the database anew, with the statements run in it
        public static void Make(string database, params string[] statements)
        {
            // A null database connects with no default database. This is needed because the
            // database being dropped may not exist yet. Backquotes quote the name as an
            // identifier.
            Run(null, "DROP DATABASE IF EXISTS `" + database + "`", "CREATE DATABASE `" + database + "`");
            // Statements run in the given order, so Shop's customer table precedes basket for its
            // foreign key, and the views and inserts come after the tables they use.
            Run(database, statements);
        }

        public static void Run(string database, params string[] statements)
        {
            // Each statement is a separate command; the first one that fails throws, and the
            // statements after it do not run.
            using (MySqlConnection conn = Open(database))
                foreach (string sql in statements)
                    new MySqlCommand(sql, conn).ExecuteNonQuery();
        }

        //each row of the result, its values joined by '|'
        public static List<string> Rows(string database, string sql)
        {
            // Values become text through ToString, so a NULL (DBNull) gives an empty string and a
            // decimal keeps its scale: basket row (1, 150) read with id and total gives
            // "1|150.00".
            List<string> rows = new List<string>();
            using (MySqlConnection conn = Open(database))
            using (MySqlDataReader reader = new MySqlCommand(sql, conn).ExecuteReader())
                while (reader.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetValue(i).ToString())));
            return rows;
        }

        static MySqlConnection Open(string database)
        {
            // No password is given, so the server must accept the OS user on the socket.
            MySqlConnection conn = new MySqlConnection("Server=/run/mysqld/mysqld.sock;Protocol=Unix;User=" + Environment.UserName + (database == null ? "" : ";Database=" + database));
            conn.Open();
            return conn;
        }
    }
}
