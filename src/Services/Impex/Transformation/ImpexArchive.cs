using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;

namespace EVSARA.Services.Impex.Transformation
{
    /// <summary>
    /// The file that the export and the backup write and the import reads (*.exp, *.bk2up): a zip archive holding
    /// version.xml (export type and versions, plain text), for an export extension.xml, and the entry "daten": the zip
    /// of the tables' XML files, encrypted with AES under a new key that is encrypted with the RSA public key of a key
    /// file (RSA key XML): length of the encrypted key (4 bytes), encrypted key and IV, AES ciphertext.
    /// </summary>
    internal static class ImpexArchive
    {
        public const string VersionEntry = "version.xml";
        public const string ExtensionEntry = "extension.xml";
        private const string c_sDataEntry = "daten";

        /// <summary>
        /// Writes the archive; extension may be null (a backup has none).
        /// </summary>
        public static void Write(string sFile, byte[] data, string sPublicKeyFile, XmlDocument version, XmlDocument extension)
        {
            using (ZipArchive archive = ZipFile(sFile, ZipArchiveMode.Create))
            {
                using (Stream stream = archive.CreateEntry(VersionEntry).Open())
                {
                    version.Save(stream);
                }
                if (extension != null)
                {
                    using (Stream stream = archive.CreateEntry(ExtensionEntry).Open())
                    {
                        extension.Save(stream);
                    }
                }
                using (Stream stream = archive.CreateEntry(c_sDataEntry).Open())
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                using (Aes aes = Aes.Create())
                {
                    rsa.FromXmlString(File.ReadAllText(sPublicKeyFile));
                    byte[] encryptedKey = rsa.Encrypt(aes.Key.Concat(aes.IV).ToArray(), true);
                    stream.Write(BitConverter.GetBytes(encryptedKey.Length), 0, 4);
                    stream.Write(encryptedKey, 0, encryptedKey.Length);
                    using (CryptoStream cryptoStream = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(data, 0, data.Length);
                    }
                }
            }
        }

        /// <summary>
        /// A plain entry (version.xml, extension.xml) of the archive.
        /// </summary>
        public static XmlDocument ReadEntry(string sFile, string sEntry)
        {
            using (ZipArchive archive = ZipFile(sFile, ZipArchiveMode.Read))
            using (Stream stream = archive.GetEntry(sEntry).Open())
            {
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                return document;
            }
        }

        /// <summary>
        /// Decrypts the tables' zip with the private key of the key file and writes its files into sFolder.
        /// </summary>
        public static void ExtractData(string sFile, string sPrivateKeyFile, string sFolder)
        {
            using (ZipArchive archive = ZipFile(sFile, ZipArchiveMode.Read))
            using (BinaryReader reader = new BinaryReader(archive.GetEntry(c_sDataEntry).Open()))
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            using (Aes aes = Aes.Create())
            {
                rsa.FromXmlString(File.ReadAllText(sPrivateKeyFile));
                byte[] keyAndIV = rsa.Decrypt(reader.ReadBytes(reader.ReadInt32()), true);
                aes.Key = keyAndIV.Take(aes.Key.Length).ToArray();
                aes.IV = keyAndIV.Skip(aes.Key.Length).ToArray();
                MemoryStream dataStream = new MemoryStream();
                using (CryptoStream cryptoStream = new CryptoStream(reader.BaseStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    cryptoStream.CopyTo(dataStream);
                }
                using (ZipArchive data = new ZipArchive(dataStream, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in data.Entries)
                    {
                        using (Stream source = entry.Open())
                        using (Stream target = File.Create(Path.Combine(sFolder, entry.Name)))
                        {
                            source.CopyTo(target);
                        }
                    }
                }
            }
        }

        private static ZipArchive ZipFile(string sFile, ZipArchiveMode mode)
        {
            return new ZipArchive(mode == ZipArchiveMode.Create ? File.Create(sFile) : File.OpenRead(sFile), mode);
        }
    }
}
