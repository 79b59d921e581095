// Stand-in for the Realm database, which is not served here: the members that FocusBracketer
// calls, with every object kept in memory for as long as the program runs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Realms.Weaving;

namespace Realms
{
    public class PrimaryKeyAttribute : Attribute
    {
    }

    public class RequiredAttribute : Attribute
    {
    }

    public class WovenPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the helper that creates instances of the class and moves their fields into a realm.
    /// </summary>
    public class WovenAttribute : Attribute
    {
        public WovenAttribute(Type helperType)
        {
            HelperType = helperType;
        }

        public Type HelperType { get; }
    }

    public abstract class RealmObjectBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Realm Realm { get; private set; }

        public bool IsManaged
        {
            get { return Realm != null; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected object GetValue(string propertyName)
        {
            return values[propertyName];
        }

        protected void SetValue(string propertyName, object value)
        {
            Realm.EnsureInTransaction();
            values[propertyName] = value;
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Writes the primary key, which can't change once the object is in a realm.
        /// </summary>
        protected void SetValueUnique(string propertyName, object value)
        {
            if (values.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("Once set, primary key properties may not be modified.");
            }
            SetValue(propertyName, value);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void Manage(Realm realm, string primaryKeyName, object primaryKey)
        {
            Realm = realm;
            if (primaryKeyName != null)
            {
                values[primaryKeyName] = primaryKey;
            }
        }
    }

    public abstract class RealmObject : RealmObjectBase
    {
    }

    /// <summary>
    /// The objects of one class in a realm, as a live query: it raises CollectionChanged when an
    /// object is added or removed.
    /// </summary>
    public class RealmResults<T> : ReadOnlyObservableCollection<T>, IQueryable<T>
    {
        private readonly IQueryable<T> query;

        internal RealmResults(ObservableCollection<T> items) : base(items)
        {
            query = items.AsQueryable();
        }

        internal ObservableCollection<T> Objects
        {
            get { return (ObservableCollection<T>)Items; }
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return query.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return query.Provider; }
        }
    }

    public class Realm
    {
        private static readonly Realm defaultRealm = new Realm();
        private readonly Dictionary<Type, object> results = new Dictionary<Type, object>();
        private bool isInTransaction;

        public static Realm GetInstance()
        {
            return defaultRealm;
        }

        public IQueryable<T> All<T>() where T : RealmObjectBase
        {
            if (!results.TryGetValue(typeof(T), out object all))
            {
                all = new RealmResults<T>(new ObservableCollection<T>());
                results[typeof(T)] = all;
            }
            return (RealmResults<T>)all;
        }

        /// <summary>
        /// Runs the action as one write transaction; writes can't be nested.
        /// </summary>
        public void Write(Action action)
        {
            if (isInTransaction)
            {
                throw new InvalidOperationException("The Realm is already in a write transaction.");
            }
            isInTransaction = true;
            try
            {
                action();
            }
            finally
            {
                isInTransaction = false;
            }
        }

        /// <summary>
        /// The object becomes managed. A woven class's helper gives its primary key and then moves
        /// its fields in, so its getters read the stored values.
        /// </summary>
        public T Add<T>(T obj) where T : RealmObjectBase
        {
            EnsureInTransaction();
            WovenAttribute woven = obj.GetType().GetCustomAttribute<WovenAttribute>();
            if (woven != null)
            {
                var helper = (IRealmObjectHelper)Activator.CreateInstance(woven.HelperType, true);
                helper.TryGetPrimaryKeyValue(obj as RealmObject, out object primaryKey);
                PropertyInfo key = obj.GetType().GetProperties().First(p => p.IsDefined(typeof(PrimaryKeyAttribute)));
                obj.Manage(this, key.Name, primaryKey);
                helper.CopyToRealm(obj, false, false);
            }
            else
            {
                obj.Manage(this, null, null);
            }
            ((RealmResults<T>)All<T>()).Objects.Add(obj);
            return obj;
        }

        public void Remove<T>(T obj) where T : RealmObjectBase
        {
            EnsureInTransaction();
            ((RealmResults<T>)All<T>()).Objects.Remove(obj);
        }

        internal void EnsureInTransaction()
        {
            if (!isInTransaction)
            {
                throw new InvalidOperationException("Cannot modify managed objects outside of a write transaction.");
            }
        }
    }
}

namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        RealmObjectBase CreateInstance();

        void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults);

        bool TryGetPrimaryKeyValue(RealmObject instance, out object value);
    }
}
