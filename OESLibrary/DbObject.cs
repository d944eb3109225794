/*
 * Central data-access helper for SQL Server. The connection string is built once on first use.
 * Most calls open a short-lived connection, run one statement or query, and close it again, while
 * other overloads run inside a connection and transaction the caller already holds. ExecReader
 * instead hands the connection's lifetime to the returned reader. Beside the database calls sit
 * DES encrypt and decrypt helpers that share a fixed IV, and an MD5 hex digest helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using System.IO;

namespace OESLibrary
{
    public static class DbObject
    {
        /// <summary>
        /// Set by the static constructor and read directly by other classes, such as
        /// ExamInfo.FinishExam, which open their own connection for a transaction.
        /// </summary>
        public static string _ConnectionString;
        /// <summary>
        /// Serves as the DES IV for both EncryptDES and DecryptDES. Its bytes come from the
        /// machine's default code page, so encryption and decryption must use the same code page to
        /// agree.
        /// </summary>
        static private byte[] Keys = Encoding.Default.GetBytes("财务软件");

        /// <summary>
        /// Runs before any member is first used. It reads appconfig.ini from the current working
        /// directory, which need not be the program's folder. If it fails, every later DbObject
        /// call fails with a type-initialization error.
        /// </summary>
        static DbObject()
        {
            ConfigInfo cfg = new ConfigInfo(System.Environment.CurrentDirectory + "\\appconfig.ini");
            _ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3}; ", cfg.Ip, cfg.Dbname, cfg.Uid, cfg.Password);
        }

        /// <summary>
        /// Returns the affected row count, and the using block closes the connection even when the
        /// statement throws.
        /// </summary>
        public static int ExecSql(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                conn.Open();
                int affect = cmd.ExecuteNonQuery();
                conn.Close();
                return affect;
            }
        }

        public static int ExecSql(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                int affect = cmd.ExecuteNonQuery();
                conn.Close();
                return affect;
            }
        }

        /// <summary>
        /// The caller owns conn and trans. The connection must already be open and is left open, so
        /// several calls can share one transaction that the caller commits or rolls back.
        /// </summary>
        public static int ExecSql(SqlConnection conn, SqlTransaction trans, string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, trans);
            return cmd.ExecuteNonQuery();
        }

        public static int ExecSql(SqlConnection conn, SqlTransaction trans, string sql, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, trans);
            cmd.Parameters.AddRange(parameters);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row. The result is null when there are no rows and
        /// DBNull.Value when that cell is NULL, so callers test both.
        /// </summary>
        public static object ExecScalar(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                conn.Open();

                object value = cmd.ExecuteScalar();
                conn.Close();

                return value;
            }
        }

        public static object ExecScalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();

                object value = cmd.ExecuteScalar();
                conn.Close();

                return value;
            }
        }

        /// <summary>
        /// The connection stays open after return. CommandBehavior.CloseConnection closes it only
        /// when the reader is closed or disposed, so the caller must dispose the reader.
        /// </summary>
        public static SqlDataReader ExecReader(string sql)
        {
            SqlConnection conn = new SqlConnection(_ConnectionString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            conn.Open();
            SqlDataReader sdr;
            try
            {
                sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Only a reader that was handed out closes the connection itself.
                conn.Close();
                throw;
            }
            return sdr;
        }

        public static DataTable GetDataSource(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                conn.Close();
                return dt;
            }
        }

        public static DataSetEx GetDataSetEx(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                DataSetEx ds = new DataSetEx();
                sda.Fill(ds);
                conn.Close();
                return ds;
            }
        }

        public static DataSetEx GetDataSetEx(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                sda.SelectCommand.Parameters.AddRange(parameters);
                DataSetEx ds = new DataSetEx();
                sda.Fill(ds);
                conn.Close();
                return ds;
            }
        }

        /// <summary>
        /// Reads the database server's clock, so the result matches times written with getdate() in
        /// SQL, such as those in FinishExam.
        /// </summary>
        public static DateTime GetDateTime()
        {
            return Convert.ToDateTime(DbObject.ExecScalar("Select GetDate()"));
        }

        /// <summary>
        /// The key is the first eight characters of encryptKey as UTF-8 bytes. A shorter key, or
        /// one whose characters encode to more than eight bytes, fails inside the try. Padding
        /// always adds at least one 8-byte block, so empty input still yields 12 Base64 characters.
        /// </summary>
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception ex)
            {
                // A failed encryption is an error; the plain text is never handed back as if encrypted.
                throw new ApplicationException("数据加密失败，本次操作被禁止。", ex);
            }
        }

        /// <summary>
        /// Bad Base64, a wrong key and broken padding all become the same ApplicationException,
        /// with no inner exception kept.
        /// </summary>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                throw new ApplicationException("数据疑被篡改，本次操作被禁止。");
            }
        }

        /// <summary>
        /// Empty input returns an empty string instead of a digest. Null passes that check and then
        /// fails in GetBytes. Otherwise the 16 hash bytes become 32 lowercase hex characters, so a
        /// byte of 10 gives 0a.
        /// </summary>
        public static string MD5Encrypt(string strText)
        {
            if (strText == string.Empty)
                return "";
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] result = md5.ComputeHash(Encoding.UTF8.GetBytes(strText));
            StringBuilder strbul = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                strbul.Append(result[i].ToString("x2"));//加密结果"x2" 
            }
            return strbul.ToString().ToLower();
        }
    }
}
