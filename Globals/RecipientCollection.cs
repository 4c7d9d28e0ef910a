/*
 * Collects mail recipients and packs them into unmanaged memory for a MAPI call. Every Add
 * overload builds a Recipient and passes it to Add(Recipient), which stores it in the
 * CollectionBase list. GetInteropRepresentation wraps the collection in
 * InteropRecipientCollection, which copies each recipient's MapiRecipDesc, in list order, into one
 * contiguous block. The caller hands Handle to native code and then calls Dispose to release that
 * block.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using static MapiMailMessage;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// A type-safe collection of Recipient structures.
    /// </summary>
    public class RecipientCollection : CollectionBase
    {
        public void Add(Recipient value)
        {
            List.Add(value);
        }

        public void Add(string address)
        {
            this.Add(new Recipient(address));
        }

        public void Add(string address, string displayName)
        {
            this.Add(new Recipient(address, displayName));
        }

        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            this.Add(new Recipient(address, recipientType));
        }

        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            this.Add(new Recipient(address, displayName, recipientType));
        }

        public Recipient this[int index]
        {
            // The Add overloads store only Recipient values, so this cast holds.
            get { return (Recipient)List[index]; }
        }

        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }

        #region Nested type: InteropRecipientCollection

        internal struct InteropRecipientCollection : IDisposable
        {
            private IntPtr _handle;
            private Int32 _count;

            public InteropRecipientCollection(RecipientCollection outer)
            {
                _count = outer.Count;

                // An empty collection allocates nothing and leaves Handle as IntPtr.Zero, which
                // Dispose treats as nothing to free.
                if (_count == 0)
                    _handle = IntPtr.Zero;
                else
                {
                    Int32 nstructSize = Marshal.SizeOf(typeof (MAPIHelperInterop.MapiRecipDesc));

                    // All entries sit back to back in one block; with 3 recipients of struct size
                    // S they start at offsets 0, S and 2S.
                    _handle = Marshal.AllocHGlobal(_count*nstructSize);

                    Int64 ptr = (Int64) _handle;
                    foreach (Recipient r in outer)
                    {
                        MAPIHelperInterop.MapiRecipDesc interopData = r.GetInteropRepresentation();
                        // Passes false because the freshly allocated block holds no earlier
                        // structure whose fields would need freeing.
                        Marshal.StructureToPtr(interopData, (IntPtr) ptr, false);
                        ptr += nstructSize;
                    }
                }
            }


            public IntPtr Handle
            {
                get { return _handle; }
            }

            #region IDisposable Members

            public void Dispose()
            {
                if (_handle != IntPtr.Zero)
                {
                    Type structType = typeof (MAPIHelperInterop.MapiRecipDesc);
                    Int32 nstructSize = Marshal.SizeOf(structType);
                    Int64 ptr = (Int64) _handle;
                    for (Int32 i = 0; i < _count; i++)
                    {
                        // Frees what the marshaller allocated for each entry's reference fields;
                        // freeing the block first would lose those pointers.
                        Marshal.DestroyStructure((IntPtr) ptr, structType);
                        ptr += nstructSize;
                    }

                    Marshal.FreeHGlobal(_handle);
                    // Zeroing the handle makes a later Dispose on this value do nothing.
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }

            #endregion
        }

        #endregion
    }
}
