// Stand-in engine (idms20): the COM stream (IStream) that an image's ToStream hands out, over the
// image's bytes, read-only, as the program's callers cast it.
namespace idms20
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed class EngineStream : IStream
    {
        private readonly MemoryStream moStream;

        internal EngineStream(byte[] pabData)
        {
            moStream = new MemoryStream(pabData ?? new byte[0], false);
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int iRead = moStream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, iRead);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long iPos = moStream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, iPos);
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = moStream.Length;
        }

        public void Clone(out IStream ppstm)
        {
            EngineStream o = new EngineStream(moStream.ToArray());
            o.moStream.Position = moStream.Position;
            ppstm = o;
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void SetSize(long libNewSize) { throw new NotSupportedException(); }
        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { throw new NotSupportedException(); }
        public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
    }
}
