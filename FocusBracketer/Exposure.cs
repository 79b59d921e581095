/*
 * Stores one exposure step of a focus bracketing sequence in Realm: its name, description, camera
 * settings held as text, focus offset, bulb time and delays. Each stored value has a backing field
 * used while the object is unmanaged, and a PascalCase property that switches to Realm's GetValue
 * and SetValue once IsManaged is true. Lowercase wrappers let the rest of the code change a stored
 * value in one call: each runs the assignment inside a Realm write transaction and, except for
 * number, also refreshes TStamp in that same transaction. The nested RealmHelper, bound through
 * the Woven attribute, creates instances, copies backing-field values into the database when an
 * object is added, and reports the primary key.
 */
using Realms;
using MongoDB.Bson;
using PropertyChanged;

namespace FocusBracketer {
    // we want to access our database's Exposure attributes without access modifiers in our code. 
    // however, we also want our saved database to have nice readable PascalCase names for attributes.
    // therefore, we must use the following attributes: we tell PropertyChanged not to notify these changes
    // until the realm in "woven", and the preserve attribute is required for 
    // calling this class by name.

    [Preserve(AllMembers = true)] // here we call the class by name.
    [Woven(typeof(RealmHelper))]
    public class Exposure : RealmObject {



        /// <summary>
        /// Each constructed instance draws a fresh ObjectId here, including the ones
        /// RealmHelper.CreateInstance makes. Once the object is managed, the getter reads the
        /// database instead and this field is no longer read.
        /// </summary>
        private ObjectId _id = ObjectId.GenerateNewId(); //generate new unique id for every created instance of Exposure
        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public ObjectId Id {
            // Every property below follows this pattern. While the object is unmanaged, the
            // backing field holds the value. Once it is managed, the database column named by
            // nameof is read and cast to the property type.
            get {
                if (IsManaged) {
                    return (ObjectId)GetValue(nameof(Id));
                }
                else {
                    return _id;
                }
            }
            set {
                if (!IsManaged) {
                    _id = value;
                    // Because of DoNotNotify, this explicit call is what tells listeners about a
                    // change on an unmanaged object. On a managed object the value goes through
                    // Realm instead.
                    RaisePropertyChanged(nameof(Id));
                }
                else {
                    // Id is the primary key, so a managed write uses SetValueUnique rather than
                    // the SetValue used by every other property.
                    SetValueUnique(nameof(Id), value);
                }
            }
        }


        private int _number = 0; // newly created exposure automatically gets Number 0
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public int Number {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(Number));
                }
                else {
                    return _number;
                }
            }
            set {
                if (!IsManaged) {
                    _number = value;
                    RaisePropertyChanged(nameof(Number));
                }
                else {
                    SetValue(nameof(Number), value);
                }
            }
        }
        /// <summary>
        /// Reading gives the same value as Number. Writing runs inside a transaction on the
        /// object's Realm, so the object must already be managed. Unlike the other wrappers, this
        /// one leaves TStamp unchanged.
        /// </summary>
        public int number {
            get { return Number; }
            set { Realm.Write(() => { Number = value; }); }
        }

        private string _name = "New Exposure"; // same with name
        [Required] // creates exception if name == null
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string Name {
            get {
                if (IsManaged) {
                    return (string)GetValue(nameof(Name));
                }
                else {
                    return _name;
                }
            }

            set {
                if (!IsManaged) {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
                else {
                    SetValue(nameof(Name), value);
                }
            }
        }
        public string name {
            get { return Name; }
            // UtcNow is a DateTime and converts implicitly to the DateTimeOffset property with a
            // zero offset. The new name and the stamp are written in one transaction, so they
            // change together.
            set { Realm.Write(() => { Name = value; TStamp = System.DateTime.UtcNow; }); }
        }

        /// <summary>
        /// Stays at default(DateTimeOffset) on a new object until one of the stamping wrappers
        /// runs. CopyToRealm copies it whatever its value.
        /// </summary>
        private System.DateTimeOffset _tStamp; // time stamp tracks when the exposure is last saved
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public System.DateTimeOffset TStamp {
            get {
                if (IsManaged) {
                    return (System.DateTimeOffset)GetValue(nameof(TStamp));
                }
                else {
                    return _tStamp;
                }
            }
            set {
                if (!IsManaged) {
                    _tStamp = value;
                    RaisePropertyChanged(nameof(TStamp));
                }
                else {
                    SetValue(nameof(TStamp), value);
                }
            }
        }

        /// <summary>
        /// There is no initializer, so Description is null on a new object. While it is null,
        /// CopyToRealm skips it when skipDefaults is set.
        /// </summary>
        private string _description;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string Description {
            get {
                if (IsManaged) {
                    return (string)GetValue(nameof(Description));
                }
                else {
                    return _description;
                }
            }
            set {
                if (!IsManaged) {
                    _description = value;
                    RaisePropertyChanged(nameof(Description));
                }
                else {
                    SetValue(nameof(Description), value);
                }
            }
        }
        public string description {
            get { return Description; }
            set { Realm.Write(() => { Description = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private string _shutterSpeed;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string ShutterSpeed { // string allows writing values like "60\" (1 minute) which are lost with int.
            get {
                if (IsManaged) {
                    return (string)GetValue(nameof(ShutterSpeed));
                }
                else {
                    return _shutterSpeed;
                }
            }
            set {
                if (!IsManaged) {
                    _shutterSpeed = value;
                    RaisePropertyChanged(nameof(ShutterSpeed));
                }
                else {
                    SetValue(nameof(ShutterSpeed), value);
                }
            }
        }
        public string shutterSpeed {
            get { return ShutterSpeed; }
            // The text is stored exactly as given; nothing in this class checks its format, and
            // the same holds for iso and aperture.
            set { Realm.Write(() => { ShutterSpeed = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private string _iso;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string ISO {
            get {
                if (IsManaged) {
                    return (string)GetValue(nameof(ISO));
                }
                else {
                    return _iso;
                }
            }
            set {
                if (!IsManaged) {
                    _iso = value;
                    RaisePropertyChanged(nameof(ISO));
                }
                else {
                    SetValue(nameof(ISO), value);
                }
            }
        }
        public string iso {
            get { return ISO; }
            set { Realm.Write(() => { ISO = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private string _aperture;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public string Aperture {
            get {
                if (IsManaged) {
                    return (string)GetValue(nameof(Aperture));
                }
                else {
                    return _aperture;
                }
            }
            set {
                if (!IsManaged) {
                    _aperture = value;
                    RaisePropertyChanged(nameof(Aperture));
                }
                else {
                    SetValue(nameof(Aperture), value);
                }
            }
        }
        public string aperture {
            get { return Aperture; }
            set { Realm.Write(() => { Aperture = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private int _focusOffset = 0;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        private int FocusOffset {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(FocusOffset));
                }
                else {
                    return _focusOffset;
                }
            }
            set {
                if (!IsManaged) {
                    _focusOffset = value;
                    RaisePropertyChanged(nameof(FocusOffset));
                }
                else {
                    SetValue(nameof(FocusOffset), value);
                }
            }
        }
        public int focusOffset {
            get { return FocusOffset; }
            set { Realm.Write(() => { FocusOffset = value; TStamp = System.DateTime.UtcNow; }); }
        }

        /// <summary>
        /// Starts at 500 on a new object. Because that is not the int default, CopyToRealm writes
        /// it even when skipDefaults is set.
        /// </summary>
        private int _delayAfterFocusOffset = 500;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        private int DelayAfterFocusOffset {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(DelayAfterFocusOffset));
                }
                else {
                    return _delayAfterFocusOffset;
                }
            }
            set {
                if (!IsManaged) {
                    _delayAfterFocusOffset = value;
                    RaisePropertyChanged(nameof(DelayAfterFocusOffset));
                }
                else {
                    SetValue(nameof(DelayAfterFocusOffset), value);
                }
            }
        }
        public int delayAfterFocusOffset {
            get { return DelayAfterFocusOffset; }
            set { Realm.Write(() => { DelayAfterFocusOffset = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private bool _isBulb;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        public bool IsBulb {
            get {
                if (IsManaged) {
                    return (bool)GetValue(nameof(IsBulb));
                }
                else {
                    return _isBulb;
                }
            }
            set {
                if (!IsManaged) {
                    _isBulb = value;
                    RaisePropertyChanged(nameof(IsBulb));
                }
                else {
                    SetValue(nameof(IsBulb), value);
                }
            }
        }
        public bool isBulb {
            get { return IsBulb; }
            set { Realm.Write(() => { IsBulb = value; TStamp = System.DateTime.UtcNow; }); }
        }

        /// <summary>
        /// Zero is both the starting value and the int default. So, unless the value was changed
        /// before the object was added, CopyToRealm skips it under skipDefaults.
        /// </summary>
        private int _bulbTime = 0;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        private int BulbTime {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(BulbTime));
                }
                else {
                    return _bulbTime;
                }
            }
            set {
                if (!IsManaged) {
                    _bulbTime = value;
                    RaisePropertyChanged(nameof(BulbTime));
                }
                else {
                    SetValue(nameof(BulbTime), value);
                }
            }
        }
        /// <summary>
        /// Nothing here ties bulbTime to isBulb; the two are stored and updated independently of
        /// each other.
        /// </summary>
        public int bulbTime {
            get { return BulbTime; }
            set { Realm.Write(() => { BulbTime = value; TStamp = System.DateTime.UtcNow; }); }
        }

        private int _delayBefore = 0;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        private int DelayBefore {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(DelayBefore));
                }
                else {
                    return _delayBefore;
                }
            }
            set {
                if (!IsManaged) {
                    _delayBefore = value;
                    RaisePropertyChanged(nameof(DelayBefore));
                }
                else {
                    SetValue(nameof(DelayBefore), value);
                }
            }
        }
        public int delayBefore {
            get { return DelayBefore; }
            set { Realm.Write(() => { DelayBefore = value; TStamp = System.DateTime.UtcNow; }); }
        }

        /// <summary>
        /// Starts at 500 while _delayBefore starts at 0. So on a fresh object added with
        /// skipDefaults, only DelayAfter of the two is written by CopyToRealm.
        /// </summary>
        private int _delayAfter = 500;
        [DoNotNotify]
        [Preserve]
        [WovenProperty]
        private int DelayAfter {
            get {
                if (IsManaged) {
                    return (int)GetValue(nameof(DelayAfter));
                }
                else {
                    return _delayAfter;
                }
            }
            set {
                if (!IsManaged) {
                    _delayAfter = value;
                    RaisePropertyChanged(nameof(DelayAfter));
                }
                else {
                    SetValue(nameof(DelayAfter), value);
                }
            }
        }
        public int delayAfter {
            get { return DelayAfter; }
            set { Realm.Write(() => { DelayAfter = value; TStamp = System.DateTime.UtcNow; }); }
        }

        /// <summary>
        /// Parameterless constructor called by RealmHelper.CreateInstance. The field initializers
        /// above supply the starting values, including a new Id.
        /// </summary>
        [Preserve]
        public Exposure() {

        }

        /// <summary>
        /// Realm's per-class helper for Exposure, named in the Woven attribute on the class. It is
        /// nested and private, so only Exposure and Realm's weaving interface reach it.
        /// </summary>
        private class RealmHelper : Realms.Weaving.IRealmObjectHelper {
            public Realms.RealmObjectBase CreateInstance() {
                // Returns an unmanaged Exposure carrying the field-initializer defaults, for Realm
                // to attach to stored data.
                return new Exposure();
            }

            [Preserve]
            public void CopyToRealm(Realms.RealmObjectBase instance, bool update, bool skipDefaults) {
                var typedInstance = (Exposure)instance;
                // With skipDefaults false, every field is written. With it true, a field still at
                // its type default (0, null or false) is skipped. Example: a new object with
                // _number 0 and _delayAfter 500, added with skipDefaults true, writes DelayAfter
                // but not Number.
                if (!skipDefaults || typedInstance._number != default) { typedInstance.Number = typedInstance._number; }
                // Name and TStamp have no default check and are copied whatever skipDefaults says.
                typedInstance.Name = typedInstance._name;
                typedInstance.TStamp = typedInstance._tStamp;
                if (!skipDefaults || typedInstance._description != default) { typedInstance.Description = typedInstance._description; }
                if (!skipDefaults || typedInstance._shutterSpeed != default) { typedInstance.ShutterSpeed = typedInstance._shutterSpeed; }
                if (!skipDefaults || typedInstance._iso != default) { typedInstance.ISO = typedInstance._iso; }
                if (!skipDefaults || typedInstance._aperture != default) { typedInstance.Aperture = typedInstance._aperture; }
                if (!skipDefaults || typedInstance._focusOffset != default) { typedInstance.FocusOffset = typedInstance._focusOffset; }
                if (!skipDefaults || typedInstance._delayAfterFocusOffset != default) { typedInstance.DelayAfterFocusOffset = typedInstance._delayAfterFocusOffset; }
                // For the bool, the default is false, so under skipDefaults IsBulb is written only
                // when _isBulb is true.
                if (!skipDefaults || typedInstance._isBulb != default) { typedInstance.IsBulb = typedInstance._isBulb; }
                if (!skipDefaults || typedInstance._bulbTime != default) { typedInstance.BulbTime = typedInstance._bulbTime; }
                if (!skipDefaults || typedInstance._delayBefore != default) { typedInstance.DelayBefore = typedInstance._delayBefore; }
                if (!skipDefaults || typedInstance._delayAfter != default) { typedInstance.DelayAfter = typedInstance._delayAfter; }
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value) {
                var typedInstance = (Exposure)instance;
                // Id always holds an ObjectId from construction, so this reports it and returns
                // true without a failure case.
                value = typedInstance.Id;
                return true;
            }

            [Preserve]
            public RealmHelper() {
            }

        }
    }
}
