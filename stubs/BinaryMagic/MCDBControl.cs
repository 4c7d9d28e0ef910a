// Stands in for the BinaryMagic CD/DVD burning control (MCDBControl), which CDDVDBurner's
// CDDVDBurnerHelper drives. A device: a plain stand-in with one recorder holding a blank CD-R.
// "Burning" copies the inserted files into a new folder under the temp folder
// (CDDVDBurner/disc-N); erase and verify only report that they are done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BinaryMagic
{
    public delegate void DoneEvent(int DeviceId, bool Failed);
    public delegate void VerifyDoneEvent(int DeviceId, int FileId, bool Failed);

    public class MCDBControl : Control
    {
        private const int CD_R = 2;
        private const int BLOCKS = 359847;      // 700 MB of 2048-byte blocks
        private const int SPEED = 7058;         // 40x CD, in KB/s
        private readonly List<KeyValuePair<string, string>> moFiles = new List<KeyValuePair<string, string>>();
        private int miSpeed = SPEED;
        private int miWritten;
        private long mlImageSize;

        public event DoneEvent OnWriteDone;
        public event VerifyDoneEvent OnVerifyDone;
        public event DoneEvent OnEraseDone;

        public bool FinalizeDisc { get; set; }
        public int CacheSize { get { return 0; } }

        public bool InitializeASPI(bool InternalASPI, string ASPIPath, int ASPIType, string Reserved) { return true; }
        public int DeviceCount() { return 1; }
        public void SelectDevice(int DeviceId) { }
        public bool DeviceIsBurner() { return true; }
        public string DeviceName(int DeviceId) { return "Stand-in recorder"; }
        public int DiscIs() { return CD_R; }
        public int MaxWriteSpeed() { return SPEED; }
        public int ReadSpeed() { return SPEED; }
        public int WriteSpeed() { return miSpeed; }
        public void DeviceSpeed(int ReadSpeed, int WriteSpeed) { miSpeed = Math.Max(1, Math.Min(SPEED, WriteSpeed)); }
        public bool TestUnitReady() { return true; }
        public bool Erasable() { return false; }
        public bool Writable() { return true; }
        public int TotalBlocksOnDisc() { return BLOCKS; }
        public int FreeBlocksOnDisc() { return BLOCKS; }
        public void EjectMedium() { }
        public void LoadMedium() { }
        public void EraseDisc(bool Fast) { if (OnEraseDone != null) OnEraseDone(0, false); }
        public void ClearAll() { moFiles.Clear(); mlImageSize = 0; miWritten = 0; }
        public int CreateDir(string Path, string DirName) { moFiles.Add(new KeyValuePair<string, string>(Combine(Path, DirName), null)); return 1; }
        public int InsertFile(string Path, string FileName) { moFiles.Add(new KeyValuePair<string, string>(Path, FileName)); return 1; }

        public bool Prepare()
        {
            mlImageSize = 0;
            foreach (KeyValuePair<string, string> o in moFiles) if (o.Value != null) mlImageSize += new FileInfo(o.Value).Length;
            return true;
        }

        public void Burn()
        {
            bool bFailed = false;
            try
            {
                string sDisc = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CDDVDBurner", "disc-" + DateTime.Now.Ticks);
                foreach (KeyValuePair<string, string> o in moFiles)
                {
                    if (o.Value == null) { Directory.CreateDirectory(Combine(sDisc, o.Key)); continue; }
                    string sFolder = Combine(sDisc, o.Key);
                    Directory.CreateDirectory(sFolder);
                    File.Copy(o.Value, System.IO.Path.Combine(sFolder, System.IO.Path.GetFileName(o.Value)), true);
                }
                miWritten = (int)(mlImageSize / 2048);
            }
            catch (Exception) { bFailed = true; }
            if (OnWriteDone != null) OnWriteDone(0, bFailed);
        }

        private static string Combine(string psRoot, string psPath)
        {
            return System.IO.Path.Combine(psRoot, (psPath ?? "").Replace('\\', '/').TrimStart('/'));
        }

        public void AbortOperation() { }
        public void VerifyDisc(bool Verify, bool Reserved) { if (OnVerifyDone != null) OnVerifyDone(0, 0, false); }
        public int ErrorNumber() { return 0; }
        public string ErrorString() { return ""; }
        public int State() { return 0; }
        public int ImageSize() { return (int)(mlImageSize / 2048); }
        public int BlocksWritten() { return miWritten; }
        public int DeviceBufferSize() { return 0; }
        public int DeviceBufferPosition() { return 0; }
        public int CachePosition() { return 0; }
        public int VerifyDataSize() { return 0; }
        public int VerifyProgress() { return 0; }
    }
}
