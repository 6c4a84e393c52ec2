// Replacement of SQL Server Management Objects (SMO) backed by MariaDB: SQL Server's column types,
// each made as one MariaDB type, and MariaDB's types read back as the nearest of them.
using System;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// Only these members exist in this stub; SMO's SqlDataType has more, such as Date, DateTime2
    /// and UserDefinedDataType.
    /// </summary>
    public enum SqlDataType
    {
        BigInt, Binary, Bit, Char, DateTime, Decimal, Float, Image, Int, Money, NChar, NText, Numeric, NVarChar, NVarCharMax, Real,
        SmallDateTime, SmallInt, SmallMoney, Text, Timestamp, TinyInt, UniqueIdentifier, VarBinary, VarBinaryMax, VarChar, VarCharMax, Xml
    }

    public class DataType
    {
        //the character sets of the plain and of the N (Unicode) character types
        const string Plain = " CHARACTER SET latin1";
        const string Unicode = " CHARACTER SET utf8mb4";

        /// <summary>
        /// The constructor is private here, so types come only from the static members. SMO's
        /// DataType has public constructors, and its SqlDataType, MaximumLength, NumericPrecision
        /// and NumericScale properties are settable; in this stub they are read-only.
        /// </summary>
        DataType(SqlDataType type, int maximumLength = 0, int scale = 0, int precision = 0)
        {
            SqlDataType = type;
            MaximumLength = maximumLength;
            NumericScale = scale;
            NumericPrecision = precision;
        }

        public SqlDataType SqlDataType { get; }

        //-1 stands for max, as in SQL Server
        public int MaximumLength { get; }

        public int NumericPrecision { get; }

        public int NumericScale { get; }

        public static DataType BigInt => new DataType(SqlDataType.BigInt);
        public static DataType Bit => new DataType(SqlDataType.Bit);
        public static DataType DateTime => new DataType(SqlDataType.DateTime);
        public static DataType Float => new DataType(SqlDataType.Float);
        public static DataType Image => new DataType(SqlDataType.Image);
        public static DataType Int => new DataType(SqlDataType.Int);
        public static DataType Money => new DataType(SqlDataType.Money);
        public static DataType NText => new DataType(SqlDataType.NText);
        public static DataType NVarCharMax => new DataType(SqlDataType.NVarCharMax, -1);
        public static DataType Real => new DataType(SqlDataType.Real);
        public static DataType SmallDateTime => new DataType(SqlDataType.SmallDateTime);
        public static DataType SmallInt => new DataType(SqlDataType.SmallInt);
        public static DataType SmallMoney => new DataType(SqlDataType.SmallMoney);
        public static DataType Text => new DataType(SqlDataType.Text);
        public static DataType Timestamp => new DataType(SqlDataType.Timestamp);
        public static DataType TinyInt => new DataType(SqlDataType.TinyInt);
        public static DataType UniqueIdentifier => new DataType(SqlDataType.UniqueIdentifier);
        public static DataType VarBinaryMax => new DataType(SqlDataType.VarBinaryMax, -1);
        public static DataType VarCharMax => new DataType(SqlDataType.VarCharMax, -1);

        public static DataType Binary(int maxLength) => new DataType(SqlDataType.Binary, maxLength);
        public static DataType VarBinary(int maxLength) => new DataType(SqlDataType.VarBinary, maxLength);
        public static DataType Decimal(int scale, int precision) => new DataType(SqlDataType.Decimal, 0, scale, precision);
        public static DataType Numeric(int scale, int precision) => new DataType(SqlDataType.Numeric, 0, scale, precision);
        //MariaDB has no XML schema collections: the schema's name is not kept
        public static DataType Xml(string schemaName) => new DataType(SqlDataType.Xml, -1);
        public static DataType Char(int maxLength) => new DataType(SqlDataType.Char, maxLength);
        public static DataType NChar(int maxLength) => new DataType(SqlDataType.NChar, maxLength);
        public static DataType VarChar(int maxLength) => new DataType(SqlDataType.VarChar, maxLength);
        public static DataType NVarChar(int maxLength) => new DataType(SqlDataType.NVarChar, maxLength);

        //the MariaDB type that stands for this one
        internal string Sql()
        {
            switch (SqlDataType)
            {
                case SqlDataType.Binary: return Sized("binary", "longblob");
                case SqlDataType.VarBinary: return Sized("varbinary", "longblob");
                case SqlDataType.VarBinaryMax: return "longblob";
                case SqlDataType.Image: return "blob";
                case SqlDataType.Char: return Sized("char", "longtext") + Plain;
                case SqlDataType.NChar: return Sized("char", "longtext") + Unicode;
                case SqlDataType.VarChar: return Sized("varchar", "longtext") + Plain;
                case SqlDataType.NVarChar: return Sized("varchar", "longtext") + Unicode;
                case SqlDataType.VarCharMax: return "longtext" + Plain;
                case SqlDataType.NVarCharMax: case SqlDataType.Xml: return "longtext" + Unicode;
                case SqlDataType.Text: return "text" + Plain;
                case SqlDataType.NText: return "text" + Unicode;
                case SqlDataType.Decimal: case SqlDataType.Numeric: return "decimal(" + NumericPrecision + "," + NumericScale + ")";
                case SqlDataType.Money: return "decimal(19,4)";
                case SqlDataType.SmallMoney: return "decimal(10,4)";
                case SqlDataType.Float: return "double";
                case SqlDataType.Real: return "float";
                case SqlDataType.SmallDateTime: return "datetime";
                case SqlDataType.UniqueIdentifier: return "uuid";
                default: return SqlDataType.ToString().ToLowerInvariant();
            }
        }

        string Sized(string type, string maxType) => MaximumLength < 0 ? maxType : type + "(" + MaximumLength + ")";

        //a MariaDB column's type (information_schema.COLUMNS) as the SQL Server type that stands for it
        internal static DataType Read(string type, object length, object precision, object scale, string charset)
        {
            bool unicode = charset != null && (charset.StartsWith("utf") || charset == "ucs2");
            int size = length is DBNull ? 0 : (int)Math.Min(Convert.ToInt64(length), int.MaxValue);
            switch (type)
            {
                case "tinyint": return TinyInt;
                case "smallint": case "year": return SmallInt;
                case "mediumint": case "int": return Int;
                case "bigint": return BigInt;
                case "bit": return Bit;
                case "decimal": return Decimal(Convert.ToInt32(scale), Convert.ToInt32(precision));
                case "float": return Real;
                case "double": return Float;
                case "timestamp": return Timestamp;
                case "date": case "time": case "datetime": return DateTime;
                case "uuid": return UniqueIdentifier;
                case "char": return unicode ? NChar(size) : Char(size);
                case "varchar": case "enum": case "set": return unicode ? NVarChar(size) : VarChar(size);
                case "tinytext": case "text": return unicode ? NText : Text;
                case "mediumtext": case "longtext": return unicode ? NVarCharMax : VarCharMax;
                case "binary": return Binary(size);
                case "varbinary": return VarBinary(size);
                case "tinyblob": case "blob": return Image;
                default: return VarBinaryMax;
            }
        }
    }
}
