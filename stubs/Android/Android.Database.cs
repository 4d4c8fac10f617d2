// Stand-in for Android: Android.Database (DataSetObserver, ICursor, and the empty cursor the stand-in's ContentResolver answers
// queries with) and Android.Database.Sqlite (SQLiteOpenHelper, for the bindings).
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

    /// <summary>A cursor over no rows, with the projection's columns.</summary>
    internal sealed class EmptyCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] columns;

        internal EmptyCursor(string[] projection) { columns = projection ?? new string[0]; }

        public int Count => 0;
        public bool IsClosed { get; private set; }
        public void Close() => IsClosed = true;
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public int GetColumnIndexOrThrow(string columnName)
        {
            var i = GetColumnIndex(columnName);
            if (i < 0) throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
            return i;
        }
        private static T NoRow<T>() => throw new CursorIndexOutOfBoundsException("Index -1 requested, with a size of 0");
        public string GetString(int columnIndex) => NoRow<string>();
        public int GetInt(int columnIndex) => NoRow<int>();
        public long GetLong(int columnIndex) => NoRow<long>();
        public bool MoveToFirst() => false;
        public bool MoveToNext() => false;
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
