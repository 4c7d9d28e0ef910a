/*
 * Wraps a BinaryMagic MCDBControl so forms can list burner drives, pick write speeds, inspect the
 * inserted disc, build a file list, burn, verify and erase. Every method works on whichever device
 * was last passed to the control's SelectDevice, so selecting a device comes first. The control's
 * erase, write and verify completion callbacks are re-raised as .NET events carrying a
 * DiscActivityDoneEventArguments. Progress and error values are read back through properties that
 * call straight into the control each time.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinEditors;

using BinaryMagic;




namespace RENRATO.DMS.CDDVDBurner
{
    /// <summary>
    /// Numeric codes for drive capabilities, with read abilities numbered from 1, write abilities
    /// from 11, and test-write and underrun protection from 21.
    /// </summary>
    public sealed class CDDVDDeviceCapability
    {
        public const int DC_READ_CDR = 1;
        public const int DC_READ_CDRW = 2;
        public const int DC_READ_DVDRAM = 3;
        public const int DC_READ_DVDR = 4;
        public const int DC_READ_DVDRW = 5;
        public const int DC_READ_DVDPLUSR = 6;
        public const int DC_READ_DVDPLUSRW = 7;
        public const int DC_READ_DVDPLUSRDL = 8;

        public const int DC_WRITE_CDR = 11;
        public const int DC_WRITE_CDRW = 12;
        public const int DC_WRITE_DVDRAM = 13;
        public const int DC_WRITE_DVDR = 14;
        public const int DC_WRITE_DVDRW = 15;
        public const int DC_WRITE_DVDPLUSR = 16;
        public const int DC_WRITE_DVDPLUSRW = 17;
        public const int DC_WRITE_DVDPLUSRDL = 18;
        public const int DC_TEST_WRITE = 21;
        public const int DC_UNDERRUNPROTECTION = 22;
    }

    /// <summary>
    /// Event data for a finished erase, write or verify, holding the device id, a file id and
    /// whether the operation failed.
    /// </summary>
    public class DiscActivityDoneEventArguments : System.EventArgs 
    {
        private int miDeviceID;
        private bool mbFailed;
        private int miFileID;

        public DiscActivityDoneEventArguments(int piDeviceID, int piFileID, bool pbFailed) 
        {
            miDeviceID = piDeviceID;
            miFileID = piFileID;
            mbFailed = pbFailed;
        }

        public int DeviceID
        { get { return miDeviceID; }}

        public bool Failed
        { get { return mbFailed; } }

        /// <summary>
        /// Returns the file id passed to the constructor, which is 0 for erase and write
        /// completions.
        /// </summary>
        public int FieldID
        { get { return miFileID; } }
    }

    public class CDDVDBurnerHelper
    {
        /// <summary>
        /// The wrapped control; the constructor initialises it and hooks its callbacks, so it must
        /// not be null.
        /// </summary>
        private BinaryMagic.MCDBControl mcdbControl;

        // Declare the event using EventHandler<T>
        public event EventHandler<DiscActivityDoneEventArguments> EraseDone;
        public event EventHandler<DiscActivityDoneEventArguments> WriteDone;
        public event EventHandler<DiscActivityDoneEventArguments> VerifyDone;

        /// <summary>
        /// Display names indexed by the control's DiscIs() code, covering codes 0 to 17.
        /// </summary>
        private string[] msMediums = new string[18];

        public CDDVDBurnerHelper(BinaryMagic.MCDBControl pmcdbcontrol)
        {
            mcdbControl = pmcdbcontrol;
            // The control is initialised here, before the callbacks are hooked and before any
            // other helper method can call into it.
            mcdbControl.InitializeASPI(false, "", 0, "");

            msMediums[0] = "UNKNOWN";
            msMediums[1] = "CD-ROM";
            msMediums[2] = "CD-R";
            msMediums[3] = "CD-RW";
            msMediums[4] = "DVD-ROM";
            msMediums[5] = "DVD-R";
            msMediums[6] = "DVD-RAM";
            msMediums[7] = "DVD-RW";
            msMediums[8] = "DVD-RW";
            msMediums[9] = "DVD-RW";
            msMediums[10] = "DVD+RW";
            msMediums[11] = "DVD+R";
            msMediums[12] = "DVD+R (Dual Layer)";
            msMediums[13] = "DVD+RW (Dual Layer)";
            msMediums[14] = "DVD-R (Dual Layer)";
            msMediums[15] = "Double Density CD-ROM";
            msMediums[16] = "Double Density CD-R";
            msMediums[17] = "Double Density CD-RW";

            // These handlers stay attached for the helper's lifetime, so each control callback
            // reaches this helper's public events.
            mcdbControl.OnWriteDone += new BinaryMagic.DoneEvent(mcdbControl_OnWriteDone);
            mcdbControl.OnVerifyDone += new BinaryMagic.VerifyDoneEvent(mcdbControl_OnVerifyDone);
            mcdbControl.OnEraseDone += new BinaryMagic.DoneEvent(mcdbControl_OnEraseDone);
        }

        /// <summary>
        /// Fills the combo with burners only, using the device index as item value so it can be
        /// passed back to SelectDevice.
        /// </summary>
        public void LoadComboWithDevices(UltraComboEditor pucmbDevices)
        {
            pucmbDevices.Items.Clear();

            for (int i = 0; i < mcdbControl.DeviceCount(); i++)
            {
                // Selecting each device in turn is needed for DeviceIsBurner to test it, and it
                // leaves the last index selected once the loop ends.
                mcdbControl.SelectDevice(i);
                if (mcdbControl.DeviceIsBurner())
                {
                    pucmbDevices.Items.Add(i, mcdbControl.DeviceName(i));
                }
            }
        }

        public int GetDeviceCount()
        {
            return mcdbControl.DeviceCount();
        }

        public void SelectDevice(int DeviceIndex)
        {
            mcdbControl.SelectDevice(DeviceIndex);
        }

        /// <summary>
        /// Fills the combo with the speeds the selected drive accepts for the current disc, listed
        /// from fastest to slowest after a leading "Max" item.
        /// </summary>
        public void LoadComboWithDeviceWriteSpeeds(UltraComboEditor pucmbSpeed)
        {
            string sCurrent;
            string sSpeed = "";
            int i;
            int iTemp;
            int iMax;
            double dEntity;

            // DiscIs codes 4 and up index the DVD and double-density names in msMediums and use
            // 1385 KB/s per "x" step, while lower codes use 176.46.
            if (mcdbControl.DiscIs() >= 4)
            {
                dEntity = 1385d;
            }
            else
            {
                dEntity = 176.46;
            }

            pucmbSpeed.Items.Clear();
            pucmbSpeed.Items.Add(999, "Max");

            // For a CD-R with MaxWriteSpeed 7058, 7058 / 176.46 rounds to 40, so the loop starts
            // its probing at 41x.
            iMax = Convert.ToInt32(mcdbControl.MaxWriteSpeed() / dEntity);

            for (i = iMax + 1; i >= 1; i--)
            {
                // Each candidate speed is requested and the speed the drive actually reports is
                // what gets listed, so the drive's speed ends up set to the 1x request.
                mcdbControl.DeviceSpeed(Convert.ToInt32(i * dEntity), Convert.ToInt32(i * dEntity));
                iTemp = mcdbControl.WriteSpeed();

                sCurrent = Convert.ToInt32(iTemp / dEntity) + "x (" + iTemp + " KB/s)";

                // Nearby requests can snap to the same drive speed, and comparing against the
                // previous label drops those consecutive duplicates.
                if (sSpeed != sCurrent)
                {
                    pucmbSpeed.Items.Add(iTemp, sCurrent);
                    sSpeed = sCurrent;
                }
            }
            pucmbSpeed.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes a label such as "16x (2822 KB/s)" from the speed combo, or "Max".
        /// </summary>
        public void SetSelectedDriveWriteSpeed(string psSpeedString)
        {
            int speed = 0;
            double dEntity;

            if (mcdbControl.DiscIs() >= 4)
            {
                dEntity = 1385d;
            }
            else
            {
                dEntity = 176.46;
            }

            if (psSpeedString != "Max")
            {
                // Keeps the text before the first "x", so "16x (2822 KB/s)" gives 16 and a CD
                // request of 2823 KB/s. A label without "x" makes Remove throw.
                speed = Convert.ToInt32(psSpeedString.Remove(psSpeedString.IndexOf("x")));
                mcdbControl.DeviceSpeed(Convert.ToInt32(speed * dEntity), Convert.ToInt32(speed * dEntity));
            }
            else
            {
                // "Max" restores the drive's read speed and its maximum write speed rather than a
                // computed value.
                mcdbControl.DeviceSpeed(mcdbControl.ReadSpeed(), mcdbControl.MaxWriteSpeed());
            }

        }

        /// <summary>
        /// A speed in "x" units, where zero or a negative value selects the drive's read speed and
        /// maximum write speed.
        /// </summary>
        public void SetSelectedDriveWriteSpeed(int piSpeed)
        {
            double dEntity;

            if (mcdbControl.DiscIs() >= 4)
            {
                dEntity = 1385d;
            }
            else
            {
                dEntity = 176.46;
            }
            if (piSpeed > 0)
            {
                
                mcdbControl.DeviceSpeed(Convert.ToInt32(piSpeed * dEntity), Convert.ToInt32(piSpeed * dEntity));
            }
            else
            {
                mcdbControl.DeviceSpeed(mcdbControl.ReadSpeed(), mcdbControl.MaxWriteSpeed());
            }

        }

        public bool IsSelectedDeviceReady() 
        {
            return mcdbControl.TestUnitReady();
        }

        public bool DoesSelectedDeviceContainDisc()
        {
            if (mcdbControl.DiscIs() == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// A DiscIs code outside 0 to 17 throws IndexOutOfRangeException here.
        /// </summary>
        public string TypeOfDiscInSelectedDevice()
        {
            return msMediums[(int)mcdbControl.DiscIs()];
        }

        public bool IsDiscInSelectedDeviceErasable()
        {
            return mcdbControl.Erasable();
        }

        public bool IsDiscInSelectedDeviceWriteable()
        {
            return mcdbControl.Writable();
        }

        /// <summary>
        /// Blocks are treated as 2048 bytes, and the cast to long comes before the multiply so
        /// large discs don't overflow int. For example, 2,295,104 blocks gives 4,700,372,992 bytes,
        /// which truncates to 4482 MB.
        /// </summary>
        public long TotalDiscSizeInMB()
        {
            return (((long)mcdbControl.TotalBlocksOnDisc() * 2048) / 1024) / 1024;
        }
      
        public long FreeDiscSpaceInKB()
        {
            return (((long)mcdbControl.FreeBlocksOnDisc() * 2048) / 1024);
        }
        
        public long FreeDiscSpaceInMB()
        {
            return (((long)mcdbControl.FreeBlocksOnDisc() * 2048) / 1024) / 1024;
        }

        public long FreeDiscSpaceInGB()
        {
            // Integer division truncates at each step, so any free space under 1 GB reports 0.
            return (((long)mcdbControl.FreeBlocksOnDisc() * 2048) / 1024) / 1024 / 1024;
        }

        public void EjectMediumFromSelectedDrive()
        {
            mcdbControl.EjectMedium();
        }

        public void LoadMediumInSelectedDevice()
        {
            mcdbControl.LoadMedium();
        }

        public void EraseDisc()
        {
            mcdbControl.EraseDisc(true);
        }

        public void ClearAll()
        {
            mcdbControl.ClearAll();
        }

        public int CreateDir(string psPath, string psDirName)
        {
            return mcdbControl.CreateDir(psPath,psDirName);
        }

        public int InsertFile(string psDstPath, string psSrcFilePath)
        {
            return mcdbControl.InsertFile(psDstPath, psSrcFilePath);
        }

        /// <summary>
        /// Replaces the whole layout, because ClearAll runs first, and then puts each file at the
        /// disc root. A non-string element in the list throws InvalidCastException.
        /// </summary>
        public void AddFilestoBurn(ArrayList paFileList)
        {
            mcdbControl.ClearAll();
            foreach (string s in paFileList)
            {
                mcdbControl.InsertFile("\\", s);
            }
        }

        public void PrepareFilesToBurn()
        {
            mcdbControl.Prepare();
        }

        /// <summary>
        /// Write-only; it sets whether the control finalises the disc when it burns.
        /// </summary>
        public bool FinalizeDisc
        {
            set
            {
                mcdbControl.FinalizeDisc = value;
            }
        }

        public void Burn()
        {
            mcdbControl.Burn();
        }

        public void Abort()
        {
            mcdbControl.AbortOperation();
        }

        public void VerifyDisc()
        {
            mcdbControl.VerifyDisc(true, false);
        }

        public int ErrNumber
        {
            get { return ((int)mcdbControl.ErrorNumber()); }
        }

        public string ErrText
        {
            get { return ((string)mcdbControl.ErrorString()); }
        }

        public int State
        {
            get { return mcdbControl.State(); }
        }

        /// <summary>
        /// Together with BlocksWritten, this gives the values a caller polls to show write
        /// progress.
        /// </summary>
        public int TotalSizeToWrite
        {
            get { return mcdbControl.ImageSize(); }
        }

        public int BlocksWritten
        {
            get { return mcdbControl.BlocksWritten(); }
        }

        /// <summary>
        /// The buffer, cache and verify properties each query the control on every read and cache
        /// nothing.
        /// </summary>
        public int DeviceBufferSize
        { 
            get {
            return mcdbControl.DeviceBufferSize();
            }
        }

        public int DeviceBufferPosition
        {
           get {
               return mcdbControl.DeviceBufferPosition();
            }
        }

        public int CacheSize
        {
            get {
            return mcdbControl.CacheSize;
            }
        }

        public int CachePosition
        {
            get { 
                return mcdbControl.CachePosition();
            }
        }

        public int VerifySize 
        {
           get {
            return mcdbControl.VerifyDataSize();
           }
        }

        public int VerifyPosition
        {
            get {
            return mcdbControl.VerifyProgress();
            }
        }

        private void mcdbControl_OnEraseDone(int DeviceId, bool Failed)
        {
            // Copying the delegate to a local before the null check means a subscriber removed
            // between the check and the call cannot cause a null invocation.
            EventHandler<DiscActivityDoneEventArguments> handler = EraseDone;
            if (handler != null)
            {
                // Erase callbacks carry no file id, so 0 is passed.
                handler(this, new DiscActivityDoneEventArguments(DeviceId, 0, Failed));
            }
        }

        private void mcdbControl_OnVerifyDone(int DeviceId, int FileId, bool Failed)
        {
            EventHandler<DiscActivityDoneEventArguments> handler = VerifyDone;
            if (handler != null)
            {
                // Only the verify callback supplies a real file id.
                handler(this, new DiscActivityDoneEventArguments(DeviceId, FileId, Failed));
            }
        }

        private void mcdbControl_OnWriteDone(int DeviceId, bool Failed)
        {
            EventHandler<DiscActivityDoneEventArguments> handler = WriteDone;
            if (handler != null)
            {
                handler(this, new DiscActivityDoneEventArguments(DeviceId, 0, Failed));
            }
        }
    }
}
