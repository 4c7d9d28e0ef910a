// Stands in for the wodCrypt COM library (WODCRYPTCOMLib), which SDK's WodcryptWrapper uses to
// encrypt configuration and key files. Only the members the code uses, plus Decrypt, the way
// back, for whoever reads those files.
// The ciphers come from the NuGet package BouncyCastle.Cryptography (2.7.0), as .NET has
// neither: symetricBlowfish is Blowfish (BlowfishEngine), symetricCast256 is CAST-256
// (Cast6Engine). symetricHex, which the wrapper's EncryptTextUsingBlowfish sets before reading
// the result as hex, is Blowfish too. The mode is CBC with PKCS#7 padding; the key and the init
// vector are the bytes of the strings set (UTF-8), the vector cut or padded with zeros to the
// cipher's block (8 bytes for Blowfish, 16 for CAST-256). Text blobs are UTF-8.
// LicenseKey, FireEvents and Optimized are kept and change nothing.
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace WODCRYPTCOMLib
{
    public enum CryptoModes
    {
        modeCBC = 1
    }

    public enum CryptoTypes
    {
        symetricBlowfish = 1,
        symetricCast256 = 2,
        symetricHex = 3
    }

    /// <summary>Data to encrypt or decrypt, or the place a result goes.</summary>
    public abstract class Blob
    {
        internal abstract byte[] GetBytes();
        internal abstract void SetBytes(byte[] paBytes);

        /// <summary>Appends the array's bytes to the blob.</summary>
        public abstract void Write(Array Data);

        internal static byte[] ToBytes(Array paData)
        {
            byte[] aBytes = new byte[paData.Length];
            paData.CopyTo(aBytes, 0);
            return aBytes;
        }
    }

    public class MemBlob : Blob
    {
        private byte[] maData = new byte[0];

        internal override byte[] GetBytes() { return maData; }
        internal override void SetBytes(byte[] paBytes) { maData = paBytes; }

        public override void Write(Array Data)
        {
            byte[] aAdd = ToBytes(Data);
            byte[] aAll = new byte[maData.Length + aAdd.Length];
            Buffer.BlockCopy(maData, 0, aAll, 0, maData.Length);
            Buffer.BlockCopy(aAdd, 0, aAll, maData.Length, aAdd.Length);
            maData = aAll;
        }

        public string Text
        {
            get { return Encoding.UTF8.GetString(maData); }
            set { maData = Encoding.UTF8.GetBytes(value ?? ""); }
        }

        public Array ToArray() { return (byte[])maData.Clone(); }

        public string ToHex() { return BitConverter.ToString(maData).Replace("-", ""); }

        public void FromBase64(string Data) { maData = Convert.FromBase64String(Data); }
    }

    /// <summary>A file: read whole, written from its start by the first Write after Filename is set.</summary>
    public class FileBlob : Blob
    {
        private string msFilename;
        private bool mbStarted;

        public string Filename
        {
            get { return msFilename; }
            set { msFilename = value; mbStarted = false; }
        }

        internal override byte[] GetBytes() { return File.ReadAllBytes(msFilename); }

        internal override void SetBytes(byte[] paBytes) { File.WriteAllBytes(msFilename, paBytes); mbStarted = true; }

        public override void Write(Array Data)
        {
            byte[] aAdd = ToBytes(Data);
            using (FileStream oStream = new FileStream(msFilename, mbStarted ? FileMode.Append : FileMode.Create))
                oStream.Write(aAdd, 0, aAdd.Length);
            mbStarted = true;
        }
    }

    public class wodCryptCom
    {
        public string LicenseKey { get; set; }
        public bool FireEvents { get; set; }
        public bool Optimized { get; set; }
        public CryptoModes Mode { get; set; } = CryptoModes.modeCBC;
        public CryptoTypes Type { get; set; } = CryptoTypes.symetricBlowfish;
        public string SecretKey { get; set; }
        public string InitVector { get; set; }

        public void Encrypt(Blob Input, Blob Output) { Output.SetBytes(Run(true, Input.GetBytes())); }

        public void Decrypt(Blob Input, Blob Output) { Output.SetBytes(Run(false, Input.GetBytes())); }

        private byte[] Run(bool pbEncrypt, byte[] paInput)
        {
            IBlockCipher oEngine = Type == CryptoTypes.symetricCast256 ? (IBlockCipher)new Cast6Engine() : new BlowfishEngine();
            byte[] aIV = new byte[oEngine.GetBlockSize()];
            byte[] aGiven = Encoding.UTF8.GetBytes(InitVector ?? "");
            Array.Copy(aGiven, aIV, Math.Min(aGiven.Length, aIV.Length));
            PaddedBufferedBlockCipher oCipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(oEngine), new Pkcs7Padding());
            oCipher.Init(pbEncrypt, new ParametersWithIV(new KeyParameter(Encoding.UTF8.GetBytes(SecretKey ?? "")), aIV));
            return oCipher.DoFinal(paInput);
        }
    }
}
