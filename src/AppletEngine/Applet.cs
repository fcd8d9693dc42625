using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using Daldevel.Private;
using System.Diagnostics;
using System.ComponentModel;


namespace AppletEngine
{
    /// <summary>
    /// Represents a Control Panel Applet.
    /// </summary>
    public class Applet: DisposableObject
    {

        private Icon _smallImage;
        private Icon _largeImage;

        private String _name;
        private String _description;
        private AppletLibrary _appletLibrary;
        private int _appletIndex;
        public const int DynamicResource = 0;
        private CPLINFO _info;
        private IntPtr _infoPtr = IntPtr.Zero;

        private NEWCPLINFOA _dynInfoA= new NEWCPLINFOA();
        private NEWCPLINFOU _dynInfoU= new NEWCPLINFOU();
        private IntPtr _dynInfoPtr = IntPtr.Zero;
        

        /// <summary>
        /// Both unmanaged buffers are freed and zeroed, so a second Dispose frees nothing twice.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!IsNullPtr(_infoPtr))
            {
                Marshal.FreeHGlobal(_infoPtr);
                _infoPtr = IntPtr.Zero;
            }

            if (!IsNullPtr(_dynInfoPtr))
            {
                Marshal.FreeHGlobal(_dynInfoPtr);
                _dynInfoPtr = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Creates a new instance of a Control Panel applet at the specified index in the parent library.
        /// </summary>
        /// <param name="appletLibrary">The parent Control Panel applet library of this applet.</param>
        /// <param name="appletIndex">The applet index within the library.</param>
        public Applet(AppletLibrary appletLibrary, int appletIndex)
        {
            _appletLibrary = appletLibrary;
            _appletIndex = appletIndex;
            Inquire();
        }

        /// <summary>
        /// Asks the library for the applet's resource ids, then reads icon, name and description
        /// either from the library resources or through the extended inquiry.
        /// </summary>
        public void Inquire()
        {
            _info = new CPLINFO();
            // The structure is copied into unmanaged memory because the library writes its answer
            // through the pointer, which is then read back.
            _infoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CPLINFO)));
            Marshal.StructureToPtr(_info, _infoPtr, true);

            if (!IsNullPtr(_infoPtr))
            {
                _appletLibrary.CPlApplet(AppletMessages.Inquire, new IntPtr(_appletIndex), _infoPtr);
                _info = (CPLINFO)Marshal.PtrToStructure(_infoPtr, typeof(CPLINFO));

                // The icon is always tried from resources first; the extended inquiry can later
                // replace it when its handle is positive.
                ExtractIconFromResources();
                if (!IsUsingDynamicResources)
                {
                    ExtractNameFromResources();
                    ExtractDescriptionFromResources();
                }
                else
                {
                    NewInquire();
                    
                }
            }
        }

        /// <summary>
        /// Get extended information about a Control Panel applet (like icons, name and description).
        /// </summary>
        public void NewInquire()
        {

            _dynInfoA = new NEWCPLINFOA();
            _dynInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_dynInfoA));
            Marshal.StructureToPtr(_dynInfoA, _dynInfoPtr, true);

            if (!IsNullPtr(_dynInfoPtr))
            {
                _appletLibrary.CPlApplet(AppletMessages.NewInquire, new IntPtr(_appletIndex), _dynInfoPtr);
                _dynInfoA = (NEWCPLINFOA)Marshal.PtrToStructure(_dynInfoPtr, typeof(NEWCPLINFOA));

                if (_dynInfoA.hIcon.ToInt32() > 0)
                    _smallImage = Icon.FromHandle(_dynInfoA.hIcon);

                if (_dynInfoA.hIcon.ToInt32() > 0)
                    _largeImage = Icon.FromHandle(_dynInfoA.hIcon);
                // A name already loaded from resources is kept; only a missing name is taken from
                // the extended answer.
                if(_name == null)
                    _name = _dynInfoA.NameCharArray;
                _description = _dynInfoA.InfoCharArray;


            }
            //Try bonus Unicode APi
            if (_name.Length == 1)
            {
                // The ANSI buffer is freed here before being replaced, so Dispose only ever frees
                // the last buffer.
                if (!IsNullPtr(_dynInfoPtr))
                    Marshal.FreeHGlobal(_dynInfoPtr);
                _dynInfoU = new NEWCPLINFOU();
                _dynInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_dynInfoU));
                Marshal.StructureToPtr(_dynInfoU, _dynInfoPtr, true);

                if (!IsNullPtr(_dynInfoPtr))
                {
                    _appletLibrary.CPlApplet(AppletMessages.NewInquire, new IntPtr(_appletIndex), _dynInfoPtr);
                    _dynInfoU = (NEWCPLINFOU)Marshal.PtrToStructure(_dynInfoPtr, typeof(NEWCPLINFOU));

                    if (_dynInfoU.hIcon.ToInt32() > 0)
                        _smallImage = Icon.FromHandle(_dynInfoU.hIcon);

                    if (_dynInfoU.hIcon.ToInt32() > 0)
                        _largeImage = Icon.FromHandle(_dynInfoU.hIcon);
                    _name = _dynInfoU.NameCharArray;
                    _description = _dynInfoU.InfoCharArray;


                }

            }
            

        }

        /// <summary>
        /// Indicates if the Control Panel applet is using dynamic application resources.
        /// </summary>
        public Boolean IsUsingDynamicResources
        {
            get
            {
                // Any single resource id equal to zero makes the applet count as dynamic, even
                // when the other ids are set.
                return (_info.IconResourceId == DynamicResource || _info.NameResourceId == DynamicResource || _info.InformationResourceId == DynamicResource);
            }
        }

        private void ExtractNameFromResources()
        {
            try
            {
                // Names longer than 31 characters are cut off by LoadString at this buffer size.
                const int MAX_RESOURCE_LENGTH = 32;
                StringBuilder resource = new StringBuilder(MAX_RESOURCE_LENGTH);

                int len = WinAPI.LoadString(_appletLibrary.LibraryHandle, (UInt32)_info.NameResourceId, resource, MAX_RESOURCE_LENGTH);
                if (len > 0)
                {
                    _name = resource.ToString();
                }
            }           
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void ExtractDescriptionFromResources()
        {
            try
            {
                // Descriptions longer than 63 characters are cut off at this buffer size.
                const int MaxLength = 64;
                StringBuilder resource = new StringBuilder(MaxLength);

                int len = WinAPI.LoadString(_appletLibrary.LibraryHandle, (UInt32)_info.InformationResourceId, resource, MaxLength);
                if (len > 0)
                {
                    _description = resource.ToString();
                }
            }
            
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public IntPtr LoadAppletImage(IntPtr lib, Int32 resource, Int32 w, Int32 h)
        {
            // The resource id is cast to short so it is passed as an integer resource id instead
            // of a string pointer; type 1 requests an icon.
            return WinAPI.LoadImage(lib, new IntPtr((short)resource), 1, w, h, 0);
        }

        private void ExtractIconFromResources()
        {
            try
            {

                // The small icon falls back to the 32x32 image when no 16x16 image loads, so a
                // found large icon always yields both.
                IntPtr hIcon = LoadAppletImage(_appletLibrary.LibraryHandle, _info.IconResourceId, 16, 16);
                IntPtr hIconLarge = LoadAppletImage(_appletLibrary.LibraryHandle, _info.IconResourceId, 32, 32);
                if (!IsNullPtr(hIcon))
                {
                    _smallImage = Icon.FromHandle(hIcon);
                }

                if (!IsNullPtr(hIconLarge))
                {
                    _largeImage = Icon.FromHandle(hIconLarge);
                    if (IsNullPtr(hIcon))
                        _smallImage = Icon.FromHandle(hIconLarge);
                }
            }
            
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }

        /// <summary>
        /// Small image of the Control Panel applet.
        /// </summary>
        /// <remarks>This is the image displayed in the Control Panel in small icon view mode of the Control Panel.</remarks>
        public Icon SmallImage
        {
            get {return _smallImage;}
        }

        /// <summary>
        /// Large image of the Control Panel applet.
        /// </summary>
        /// <remarks>This is the image displayed in the Control Panel in large icon view mode of the Control Panel.</remarks>
        public Icon LargeImage
        {
            get { return _largeImage; }
        }

        /// <summary>
        /// Localized name of the Control Panel applet.
        /// </summary>
        /// <remarks>This is the name displayed under the applet in the Control Panel in small icon view mode.</remarks>
        public string Name
        {
            get {return _name;}
        }

        /// <summary>
        /// Tooltip of the Control Panel applet.
        /// </summary>
        /// <remarks>This is the name displayed as a tooltip of the applet in the Control Panel when the mouse is over the applet.</remarks>
        public string Description
        {
            get {return _description;}
        }

        /// <summary>
        /// Runs the Control Panel applet.
        /// </summary>
        public void Open()
        {
            // The applet-defined data sent with the open request depends on whether the applet
            // uses dynamic resources.
            IntPtr data = IsUsingDynamicResources ? _dynInfoA.AppletDefinedData : _info.AppletDefinedData;
            int ret = _appletLibrary.CPlApplet(AppletMessages.DoubleClick, new IntPtr(_appletIndex), data); //See MSDN for the semantic of lParam2.
            // A non-zero result is only traced; the failure is not passed to the caller.
            if (ret != 0)
            {
                //Failed
                Win32Exception ex = new Win32Exception();
                Trace.WriteLine(ex);
            }

        }

        public void Close()
        {
            IntPtr data = IsUsingDynamicResources ? _dynInfoA.AppletDefinedData : _info.AppletDefinedData;
            _appletLibrary.CPlApplet(AppletMessages.Stop, new IntPtr(_appletIndex), data); //See MSDN for the semantic of lParam2.


        }

        /// <summary>
        /// Returns the name of the Control Panel applet.
        /// </summary>
        /// <returns>The name of the Control Panel applet.</returns>
        public override string ToString()
        {
            return string.Format("Applet ({0}), Name: {1}, Description: {2}", Path.GetFileName(_appletLibrary.Path), _name, _description);
        }
    }
}
