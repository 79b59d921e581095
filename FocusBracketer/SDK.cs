/*
 * Keeps one shared camera session behind a singleton. Search picks up a camera and registers this
 * object for its connect and disconnect callbacks, and Connect starts the link. OnConnect then
 * loads the camera's shutter speed, ISO and aperture lists into bindable collections. Assigning a
 * selected id or the live-view quality forwards the value to the camera, so the UI's bindings
 * drive the hardware directly. Two capture sequences run on the caller's thread: a fixed-step
 * focus bracket, and a custom bracket that reads its exposures from the database, applies each
 * one's settings, focus move and delays, and returns a CaptureResult. GetLiveViewImage pulls
 * frames, and Picture converts the latest frame to a WPF bitmap.
 */
using MongoDB.Bson;
using NetSparkleUpdater.Enums;
using SonyCR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace FocusBracketer {
    /// <summary>
    /// Wraps one camera and exposes its settings, live view, progress and errors as properties that
    /// raise PropertyChanged for data binding. The capture methods sleep on the calling thread, so
    /// a sequence blocks whoever calls it until it ends. Its setters raise PropertyChanged
    /// themselves, so PropertyChanged.Fody leaves them as they are.
    /// </summary>
    [PropertyChanged.DoNotNotify]
    class SDK : ICameraDelegate, INotifyPropertyChanged
    {
        /// <summary>
        /// The shared instance starts with no camera and Search fills it in, so until then the
        /// methods that test camera for null do nothing, return false or set IsConnected false.
        /// </summary>
        public static SDK Instance { get; } = new SDK(null);

        readonly Database database = Database.Instance;
        readonly SDKWrapper sdkWrapper = new SDKWrapper();

        private string progressMessageValue = "";
        private string errorMessageValue = "";
        /// <summary>
        /// Defaults are one image per focus bracket, a focus step of 3 and direction 1, which is
        /// the Further option below.
        /// </summary>
        private int numberOfImagesValue = 1;
        private int focusOffsetValue = 3;
        /// <summary>
        /// Offered step sizes run from 0 to 7, and CaptureCustomBracket clamps per-exposure offsets
        /// to the same limit of 7 in either direction.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<int> focusOffsetOptionsValue = new System.Collections.ObjectModel.ObservableCollection<int>() { 0, 1, 2, 3, 4, 5, 6, 7 };
        private int focusDirectionValue = 1;
        /// <summary>
        /// The option Id is used as a sign multiplier in CaptureFocusBracket: -1 turns each step
        /// toward Nearer, and 1 turns it toward Further.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Option> focusDirectionOptionsValue = new System.Collections.ObjectModel.ObservableCollection<Option>() { new Option(-1, "Nearer"), new Option(1, "Further") };

        /// <summary>
        /// Passes the database's bracket query through unchanged; the SelectedCustomBracketId
        /// setter filters it by id.
        /// </summary>
        public IQueryable<CustomBracket> CustomBrackets {
            get { return database.CustomBrackets; }
        }
        /// <summary>
        /// Has no setter or notifier of its own; SelectedCustomBracketId raises Exposures after
        /// changing the database's selection, so bindings read this list again.
        /// </summary>
        public IList<Exposure> Exposures {
            get {
                return database.SelectedCustomBracketExposures;
            }
        }

        private ObjectId? selectedCustomBracketId;
        public ObjectId? SelectedCustomBracketId { 
            get{
                return selectedCustomBracketId;
            }
            set {
                selectedCustomBracketId = value;
                // FirstOrDefault yields null when no bracket has this id, including when value is
                // null, and that null is stored as the database's selection.
                var cb = CustomBrackets.Where(c => c.Id == value).FirstOrDefault();
                database.SelectedCustomBracket = cb;
                NotifyPropertyChanged("Exposures");
                NotifyPropertyChanged("SelectedCustomBracketId");
            }
        }

        private bool isShowLiveViewSettingsValue;
        public bool IsShowLiveViewSettings
        {
            get
            {
                return isShowLiveViewSettingsValue;
            }
            set
            {
                isShowLiveViewSettingsValue = value;
                NotifyPropertyChanged("IsShowLiveViewSettings");
            }
        }
        private bool isConnectedValue;
        public bool IsConnected
        {
            get
            {
                return isConnectedValue;
            }
            set
            {
                isConnectedValue = value;
                NotifyPropertyChanged("IsConnected");
            }
        }

        private bool isCapturingValue;
        /// <summary>
        /// Set true only while CaptureFocusBracket or CaptureCustomBracket runs its loop with a
        /// camera present.
        /// </summary>
        public bool IsCapturing
        {
            get
            {
                return isCapturingValue;
            }
            set
            {
                isCapturingValue = value;
                NotifyPropertyChanged("IsCapturing");
            }
        }

        /// <summary>
        /// Updated once per image with a 1-based count, for example Capturing 2 of 5.
        /// </summary>
        public String ProgressMessage
        {
            get
            {
                return progressMessageValue;
            }
            set
            {
                progressMessageValue = value;
                NotifyPropertyChanged("ProgressMessage");
            }
        }

        /// <summary>
        /// Holds the latest setting or capture failure from a custom bracket; nothing in this class
        /// clears it.
        /// </summary>
        public String ErrorMessage
        {
            get
            {
                return errorMessageValue;
            }
            set
            {
                errorMessageValue = value;
                NotifyPropertyChanged("ErrorMessage");
            }
        }

        private System.Drawing.Image lvImageValue;
        public System.Drawing.Image LiveViewImage
        {
            get
            {
                return lvImageValue;
            }
            set
            {
                lvImageValue = value;
                // Raises Picture rather than LiveViewImage, so a view bound to Picture repeats the
                // BMP conversion for every new frame, while a binding to LiveViewImage itself gets
                // no change notice.
                NotifyPropertyChanged("Picture");
            }
        }

        public int NumberOfImages
        {
            get
            {
                return numberOfImagesValue;
            }
            set
            {
                numberOfImagesValue = value;
                NotifyPropertyChanged("NumberOfImages");
            }
        }
        public int FocusOffset
        {
            get
            {
                return focusOffsetValue;
            }
            set
            {
                focusOffsetValue = value;
                NotifyPropertyChanged("FocusOffset");
            }
        }

        private LiveViewQualityOption liveViewImageQualityValue;
        /// <summary>
        /// Each assignment is sent to the camera.
        /// </summary>
        public LiveViewQualityOption LiveViewImageQuality
        {
            get
            {
                return liveViewImageQualityValue;
            }
            set
            {
                liveViewImageQualityValue = value;
                NotifyPropertyChanged("LiveViewImageQuality");
                // Only Low selects low quality, and every other option sends the high-quality
                // request. With no camera the call returns false, but the stored value has already
                // changed.
                if (value == LiveViewQualityOption.Low)
                {
                    SetLiveViewImageQualityLow();
                }
                else
                {
                    SetLiveViewImageQualityHigh();
                }
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Option> shutterSpeedOptionsValue;
        public System.Collections.ObjectModel.ObservableCollection<Option> ShutterSpeedOptions
        {
            get
            {
                return shutterSpeedOptionsValue;
            }
            set
            {
                shutterSpeedOptionsValue = value;
                NotifyPropertyChanged("ShutterSpeedOptions");
            }
        }
        private int shutterSpeedId;
        public int SelectedShutterSpeedId
        {
            get
            {
                return shutterSpeedId;
            }
            set
            {
                shutterSpeedId = value;
                NotifyPropertyChanged("SelectedShutterSpeedId");
                // Forwards the new index straight to the camera, which also happens whenever
                // CreateOptions or ClearOptions assigns this property.
                SetShutterSpeed(value);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<int> FocusOffsetOptions
        {
            get
            {
                return focusOffsetOptionsValue;
            }
            set
            {
                focusOffsetOptionsValue = value;
                NotifyPropertyChanged("FocusOffsetOptions");
            }
        }

        private int magnificationValue;
        public int Magnification
        {
            get
            {
                return magnificationValue;
            }
            set
            {
                magnificationValue = value;
                NotifyPropertyChanged("Magnification");
            }
        }
        public int FocusDirection
        {
            get
            {
                return focusDirectionValue;
            }
            set
            {
                focusDirectionValue = value;
                NotifyPropertyChanged("FocusDirection");
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<Option> FocusDirectionOptions
        {
            get
            {
                return focusDirectionOptionsValue;
            }
            set
            {
                focusDirectionOptionsValue = value;
                NotifyPropertyChanged("FocusDirectionOptions");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Option> isoOptionsValue;
        public System.Collections.ObjectModel.ObservableCollection<Option> IsoOptions
        {
            get
            {
                return isoOptionsValue;
            }
            set
            {
                isoOptionsValue = value;
                NotifyPropertyChanged("IsoOptions");
            }
        }
        private int isoId;
        public int SelectedIsoId
        {
            get
            {
                return isoId;
            }
            set
            {
                isoId = value;
                NotifyPropertyChanged("SelectedIsoId");
                // Like the shutter speed setter, each assignment sends the index to the camera.
                SetIso(value);
            }
        }
        private System.Collections.ObjectModel.ObservableCollection<Option> apertureOptionsValue;
        public System.Collections.ObjectModel.ObservableCollection<Option> ApertureOptions
        {
            get
            {
                return apertureOptionsValue;
            }
            set
            {
                apertureOptionsValue = value;
                NotifyPropertyChanged("ApertureOptions");
            }
        }

        private int apertureId;
        public int SelectedApertureId
        {
            get
            {
                return apertureId;
            }
            set
            {
                apertureId = value;
                NotifyPropertyChanged("SelectedApertureId");
                // Each assignment sends the index to the camera, including the resets in
                // ClearOptions.
                SetAperture(value);
            }
        }
        public CaptureModes CaptureMode
        {
            get
            {
                return captureMode;
            }
            set
            {
                captureMode = value;
                NotifyPropertyChanged("CaptureMode");
            }
        }
        public System.Windows.Media.ImageSource Picture
        {
            get
            {
                if (LiveViewImage != null)
                {
                    // The frame is encoded as BMP into memory and decoded back. OnLoad makes
                    // EndInit read the whole stream at once, which is required because the using
                    // block disposes the stream as soon as the getter returns. Each read builds a
                    // new BitmapImage.
                    using (var ms = new MemoryStream())
                    {

                        LiveViewImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Seek(0, SeekOrigin.Begin);

                        BitmapImage image = new BitmapImage();
                        image.BeginInit();
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.StreamSource = ms;
                        image.EndInit();

                        return image;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        private double liveViewRefreshIntervalValue = 0.1;
        public double LiveViewRefreshInterval
        {
            get
            {
                return liveViewRefreshIntervalValue;
            }
            set
            {
                liveViewRefreshIntervalValue = value;
                NotifyPropertyChanged("LiveViewRefreshInterval");
            }
        }

        private double liveViewRefreshIntervalDuringCaptureValue = 0.5;
        public double LiveViewRefreshIntervalDuringCapture
        {
            get
            {
                return liveViewRefreshIntervalDuringCaptureValue;
            }
            set
            {
                liveViewRefreshIntervalDuringCaptureValue = value;
                NotifyPropertyChanged("LiveViewRefreshIntervalDuringCapture");
            }
        }

        private bool isCustomBracketEditorValue;
        public bool IsCustomBracketEditor
        {
            get
            {
                return isCustomBracketEditorValue;
            }
            set
            {
                isCustomBracketEditorValue = value;
                NotifyPropertyChanged("IsCustomBracketEditor");
            }
        }

        private bool isEditingCustomBracketValue;
        public bool IsEditingCustomBracket
        {
            get
            {
                return isEditingCustomBracketValue;
            }
            set
            {
                isEditingCustomBracketValue = value;
                NotifyPropertyChanged("IsEditingCustomBracket");
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only object, and its camera starts as the
        /// null passed there.
        /// </summary>
        SDK(Camera camera)
        {
            this.camera = camera;
        }

        public void InitialiseSDK()
        {
            // Initialises the wrapper; the value from GetVersion is not used.
            sdkWrapper.Init();
            sdkWrapper.GetVersion();
        }

        /// <summary>
        /// Takes the first camera found, or none, and listens to its connection events.
        /// </summary>
        public void Search()
        {
            // When nothing is found, the wrapper's Camera is null and replaces any earlier
            // reference. SetDelegate routes the camera's connect and disconnect callbacks here,
            // and IsConnected becomes true only in OnConnect.
            sdkWrapper.Search();
            camera = sdkWrapper.Camera;
            if (camera != null)
            {
                camera.SetDelegate(this);
            }
        }

        public void CloseSDK()
        {
            // Closes the camera link, then releases the wrapper; with no camera, Disconnect only
            // sets IsConnected false.
            Disconnect();
            sdkWrapper.Release();
        }

        /// <summary>
        /// Copies the camera's current frame into LiveViewImage; without a frame it does nothing.
        /// </summary>
        public void GetLiveViewImage()
        {
            if (camera != null)
            {
                unsafe
                {
                    int size;
                    // GetLiveViewImageData reports the frame length through size. A null pointer
                    // means there is no frame, and LiveViewImage keeps its last image.
                    byte* data = camera.GetLiveViewImageData(&size);
                    if (data != null)
                    {
                        // The bytes are copied into a managed array before decoding, so the Image
                        // does not read from the camera's pointer after this call; the setter then
                        // raises Picture.
                        LiveViewImage = System.Drawing.Image.FromStream(new MemoryStream(new ReadOnlySpan<byte>(data, size).ToArray()));
                    }
                }
            }
        }

        protected virtual void Dispose()
        {
            camera.Disconnect();
        }

        public void Connect()
        {
            if (camera != null)
            {
                // IsConnected is not set here; it turns true later, when the camera calls
                // OnConnect.
                camera.Connect();
            }
            else
            {
                IsConnected = false;
            }
        }
        public void Disconnect()
        {
            if (camera != null)
            {
                camera.Disconnect();
            }
            else
            {
                IsConnected = false;
            }
        }

        public virtual void OnConnect()
        {
            // Runs on a pool thread so the callback returns at once. After a one-second wait it
            // sets card-only storage and loads the option lists, and only then sets IsConnected
            // true, so anything enabled by IsConnected sees filled lists. PropertyChanged for all
            // of these is raised from that pool thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                System.Threading.Thread.Sleep(1000);
                SetStoreDestinationCardOnly();
                CreateOptions();
                IsConnected = true;
            });
        }

        public virtual void OnDisconnect()
        {
            // Resets connection state, option lists and the live frame when the camera reports a
            // disconnect.
            IsConnected = false;
            ClearOptions();
            LiveViewImage = null;
        }

        private Camera camera;
        private CaptureModes captureMode;

        public bool SetSingleShotMode()
        {
            // With no camera these return false without calling anything; otherwise they return
            // the camera's own result.
            return camera != null && camera.SetSingleShotMode();
        }

        public bool SetLiveViewImageQualityLow()
        {
            return camera != null && camera.SetLiveViewImageQualityLow();
        }

        public bool SetLiveViewImageQualityHigh()
        {
            return camera != null && camera.SetLiveViewImageQualityHigh();
        }

        public void CaptureImage()
        {
            if (camera != null)
            {
                camera.CaptureImage();
            }
        }

        public void CaptureBracketedImage(int delay)
        {
            if (camera != null)
            {
                camera.CaptureBracketedImage(delay);
            }
        }

        public void CaptureBulbImage(int seconds)
        {
            if (camera != null)
            {
                camera.CaptureBulbImage(seconds);
            }
        }

        public void CaptureFocusBracket(bool isSimulation)
        {
            // With no camera nothing runs and IsCapturing stays false.
            if (camera != null)
            {
                IsCapturing = true;
                // Each pass takes a shot (skipped in simulation), waits 500 ms, moves focus by
                // FocusOffset times FocusDirection, then waits another 500 ms, so each image costs
                // at least one second. Example: NumberOfImages 5, FocusOffset 3 and FocusDirection
                // -1 give five shots, with focus stepped by -3 after each one, including the last.
                for (int i = 0; i < NumberOfImages; ++i)
                {
                    ProgressMessage = string.Format("Capturing {0} of {1}", i + 1, NumberOfImages);

                    if (!isSimulation)
                    {
                        CaptureImage();
                    }
                    System.Threading.Thread.Sleep(500);

                    SetFocusOffset(FocusOffset * FocusDirection);
                    System.Threading.Thread.Sleep(500);
                }

                IsCapturing = false;
            }
        }
        public CaptureResult CaptureCustomBracket(bool isSimulation)
        {
            bool isError = false;
            string errorMessage = "";

            // Three checks return before IsCapturing is touched: no selection, no realm, or no
            // bracket in the realm with the selected id.
            if (!SelectedCustomBracketId.HasValue)
            {
                return new CaptureResult(false, "No custom bracket selected");
            }

            var realm = database.GetRealm();
            if (realm == null)
            {
                return new CaptureResult(false, "Database error");
            }

            var brackets = realm.All<CustomBracket>();
            // The bracket is read again from the realm by id rather than taken from the database's
            // SelectedCustomBracket.
            var cb = brackets.Where(c => c.Id == SelectedCustomBracketId).FirstOrDefault();
            if (cb == null)
            {
                return new CaptureResult(false, $"No custom bracket found for Id {SelectedCustomBracketId}");
            }

            // Exposures run in ascending Number order, whatever their stored order.
            var exposures = cb.Exposures.OrderBy(c => c.Number).ToList();

            // A missing camera and an empty exposure list both take the else branch and return the
            // same No exposures to process message.
            if (camera != null && exposures.Any())
            {
                IsCapturing = true;
                var last = exposures.Count;

                for (int i = 0; i <last;++i)
                {
                    var exp = exposures[i];
                    ProgressMessage = $"Capturing {i + 1} of {last}\n{exp.ShutterSpeed} {exp.Aperture} {exp.ISO}";
                    // delayBefore, delayAfterFocusOffset and delayAfter all go to Thread.Sleep
                    // with an int, so they are milliseconds.
                    System.Threading.Thread.Sleep(exp.delayBefore);

                    // Setting errors do not stop the loop; ErrorMessage shows only the newest
                    // failure, while errorMessage collects every message joined by newlines.
                    CaptureResult status = SetExposureFor(exp);
                    if (!status.result)
                    {
                        ErrorMessage = status.message;
                        isError = true;
                        errorMessage += (errorMessage.Length > 0 ? "\n" : "")+ status.message;
                    }

                    if (exp.focusOffset != 0)
                    {
                        // Clamps to the range -7 to 7: 10 becomes 7, -9 becomes -7, and 4 stays 4.
                        // An offset of 0 skips both the focus move and delayAfterFocusOffset.
                        int clampedFocusOffset = Math.Max(Math.Min(exp.focusOffset, 7), -7);
                        SetFocusOffset(clampedFocusOffset);
                        System.Threading.Thread.Sleep(exp.delayAfterFocusOffset);
                    }

                    // isError is never reset inside the loop. After the first failing exposure, no
                    // later exposure is captured, though their settings, focus moves and delays
                    // still run.
                    if (!isSimulation && !isError)
                    {
                        CaptureResult statusC = CaptureImageFor(exp);
                        if (!statusC.result)
                        {
                            ErrorMessage = statusC.message;
                            errorMessage += (errorMessage.Length > 0 ? "\n" : "") + statusC.message;
                            isError = true;
                        }
                    }   
                    System.Threading.Thread.Sleep(exp.delayAfter);
                }

                IsCapturing = false;
            }
            else
            {
                return new CaptureResult(false, "No exposures to process");
            }

            // Reports success only when no exposure failed, and the message is empty in that case.
            return new CaptureResult(!isError, errorMessage);
        }

        private CaptureResult CaptureImageFor(Exposure exposure)
        {
            // Bulb exposures pass bulbTime unchanged as the seconds count. The result is always
            // success because neither capture call returns a status here.
            if (exposure.isBulb)
            {
                CaptureBulbImage(exposure.bulbTime);
            }
            else
            {
                CaptureImage();
            }

            return new CaptureResult(true, "");
        }

        private CaptureResult SetExposureFor(Exposure exposure)
        {
            bool isError = false;
            String errorMessage = "";

            // The shutter speed name must be BULB in any letter case; a null ShutterSpeed fails
            // this check because ?. yields null.
            if (exposure.isBulb && exposure.ShutterSpeed?.ToUpper() != "BULB")
            {
                string message = $"Error BULB exposure request but shutter speed != BULB, check parameter {exposure.number}: {exposure.ShutterSpeed}";
                errorMessage += message;
                isError = true;
            }
            // A bulbTime of 0 is reported here and, when the BULB option is found, again by the
            // below-1 check further down, giving two messages.
            if (exposure.isBulb && exposure.bulbTime == 0)
            {
                string message = $"Error BULB exposure request but exposure time == 0 {exposure.number}: {exposure.ShutterSpeed}";
                errorMessage += (errorMessage.Length > 0 ? "\n" : "") + message;
                isError = true;
            }

            // Each setting is tried on its own, so a bad aperture still lets ISO and shutter speed
            // be set. First throws when no option name matches exactly or when the list is null
            // after a disconnect. Either exception, like one from the camera call, becomes an
            // error message.
            try
            {
                // An option's Id is its position in the camera's list, which is the index
                // SetAperture sends.
                var aperture = ApertureOptions.Where((s, i) => exposure.Aperture == s.Name).First();
                SetAperture(aperture.Id);
            }
            catch (Exception)
            {
                string message = $"Error unable to set aperture, check parameter {exposure.number}: {exposure.Aperture}";
                errorMessage += (errorMessage.Length > 0 ? "\n" : "") + message;
                isError = true;
            }

            try
            {
                var iso = IsoOptions.Where((s, i) => exposure.ISO == s.Name).First();
                SetIso(iso.Id);
            }
            catch (Exception)
            {
                string message = $"Error unable to set iso, check parameter {exposure.number}: {exposure.ISO}";
                errorMessage += (errorMessage.Length > 0 ? "\n" : "") + message;
                isError = true;
            }

            try
            {
                if (exposure.isBulb)
                {
                    // Bulb exposures ignore the ShutterSpeed text and look up the camera's option
                    // whose name is BULB in any case.
                    var shutterSpeed = ShutterSpeedOptions.Where((s, i) => "BULB" == s.Name.ToUpper()).First();
                    SetShutterSpeed(shutterSpeed.Id);
                    // A negative bulbTime is caught only here, after the shutter has already been
                    // set to BULB.
                    if (exposure.bulbTime < 1)
                    {
                        string message = $"Bulb expsure request but exposure time is < 1 second, check parameter {exposure.number}: {exposure.bulbTime}";
                        errorMessage += (errorMessage.Length > 0 ? "\n" : "") + message;
                        isError = true;

                    }
                }
                else
                {
                    var shutterSpeed = ShutterSpeedOptions.Where((s, i) => exposure.ShutterSpeed == s.Name).First();
                    SetShutterSpeed(shutterSpeed.Id);
                }
            }
            catch (Exception)
            {
                string message = $"Error unable to set shutter speed, check parameter {exposure.number}: {exposure.ShutterSpeed}";
                errorMessage += (errorMessage.Length > 0 ? "\n" : "") + message;
                isError = true;
            }

            return new CaptureResult(!isError, errorMessage);
        }

        public void SetFocusOffset(int offset)
        {
            if (camera != null)
            {
                // The offset is passed unchanged; callers in this class give either FocusOffset
                // times FocusDirection or a value clamped to -7 to 7.
                camera.FocusOffset(offset);
            }
        }

        public void Magnify(int scale)
        {
            if (camera != null)
            {
                // Magnification records the requested scale only when a camera exists.
                Magnification = scale;
                camera.Magnify(scale);
            }
        }

        public void Scroll(int dx, int dy)
        {
            if (camera != null)
            {
                camera.Move(dx, dy);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter in this class passes its name explicitly; CallerMemberName fills the name
        /// only when the method is called without an argument.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void SetAperture(int index)
        {
            // The index is a position in the camera's aperture list, numbered the way
            // CreateOptions numbers it.
            camera.SetAperture(index);
        }

        public void SetIso(int index)
        {
            camera.SetIso(index);
        }

        public void SetShutterSpeed(int index)
        {

            camera.SetShutterSpeed(index);
        }

        public bool SetStoreDestinationCardOnly()
        {
            // Called from OnConnect after the link is up, where its result is ignored.
            return camera.SetStoreDestinationCardOnly();
        }

        void CreateOptions()
        {
            unsafe
            {
                int speedIndex;
                // Each Get*Options call also writes the camera's current selection index through
                // the pointer it is given.
                var speedOptions = camera.GetShutterSpeedOptions(&speedIndex);
                var speedOptionCollection = new System.Collections.ObjectModel.ObservableCollection<Option>();
                int speedId = 0;
                // Ids are list positions: a three-entry list gets ids 0, 1 and 2, the same
                // numbering that SetShutterSpeed, SetIso and SetAperture take.
                foreach (var s in speedOptions)
                {
                    speedOptionCollection.Add(new Option(speedId, s));
                    ++speedId;
                }
                ShutterSpeedOptions = speedOptionCollection;

                var isoOptionCollection = new System.Collections.ObjectModel.ObservableCollection<Option>();
                int isoIndex;
                var isoOptions = camera.GetIsoOptions(&isoIndex);
                int isoId = 0;
                foreach (var s in isoOptions)
                {
                    isoOptionCollection.Add(new Option(isoId, s));
                    ++isoId;
                }
                IsoOptions = isoOptionCollection;

                var apertureOptionCollection = new System.Collections.ObjectModel.ObservableCollection<Option>();
                int apertureIndex;
                var apertureOptions = camera.GetApertureOptions(&apertureIndex);
                int apertureId = 0;
                foreach (var s in apertureOptions)
                {
                    apertureOptionCollection.Add(new Option(apertureId, s));
                    ++apertureId;
                }
                ApertureOptions = apertureOptionCollection;
                // The selections are set after all three lists are published, so bound selectors
                // find matching items. Each assignment also sends the camera's current index back
                // to it.
                SelectedApertureId = apertureIndex;
                SelectedIsoId = isoIndex;
                SelectedShutterSpeedId = speedIndex;
            }
        }

        void ClearOptions()
        {
            // The lists are set to null first and the ids reset to 0 afterwards; through their
            // setters, the three zero indexes are still sent to the camera.
            IsoOptions = null;
            ShutterSpeedOptions = null;
            ApertureOptions = null;
            SelectedApertureId = 0;
            SelectedIsoId = 0;
            SelectedShutterSpeedId = 0;
        }
    }
}
