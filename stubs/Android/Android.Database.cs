// Stand-in for Android: Android.Database (DataSetObserver, ICursor, and the fixed-row cursor the stand-in's ContentResolver
// answers queries with) and Android.Database.Sqlite (SQLiteOpenHelper, for the bindings).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        protected DataSetObserver() { }
        protected DataSetObserver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }

    public interface ICursor : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
    {
        int Count { get; }
        bool IsClosed { get; }
        void Close();
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        bool MoveToFirst();
        bool MoveToNext();
    }

    /// <summary>A cursor over fixed rows (none, or the one row describing a file), with the projection's columns.</summary>
    internal sealed class RowsCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] columns;
        private readonly object[][] rows;
        private int position = -1;

        internal RowsCursor(string[] columns, params object[][] rows) { this.columns = columns ?? new string[0]; this.rows = rows; }

        public int Count => rows.Length;
        public bool IsClosed { get; private set; }
        /// <summary>
        /// Close only sets IsClosed here, so reads still work afterwards, unlike Android, where
        /// reading from a closed cursor throws.
        /// </summary>
        public void Close() => IsClosed = true;
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public int GetColumnIndexOrThrow(string columnName)
        {
            var i = GetColumnIndex(columnName);
            if (i < 0) throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
            return i;
        }

        private object Value(int columnIndex)
        {
            if (position < 0 || position >= rows.Length)
                throw new CursorIndexOutOfBoundsException("Index " + position + " requested, with a size of " + rows.Length);
            return rows[position][columnIndex];
        }

        public string GetString(int columnIndex) => Value(columnIndex)?.ToString();
        public int GetInt(int columnIndex) => Convert.ToInt32(Value(columnIndex) ?? 0);
        public long GetLong(int columnIndex) => Convert.ToInt64(Value(columnIndex) ?? 0L);
        public bool MoveToFirst() { position = 0; return rows.Length > 0; }
        public bool MoveToNext() { if (position < rows.Length) position++; return position < rows.Length; }
    }

    public class CursorIndexOutOfBoundsException : Java.Lang.IndexOutOfBoundsException
    {
        public CursorIndexOutOfBoundsException(string desc) : base(desc) { }
    }
}

namespace Android.Database.Sqlite
{
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
