/*
 * Packs a DataSet into compressed bytes: the set is wrapped in a DataSetSurrogate,
 * binary-serialized, then GZip-compressed, producing the input that UnZipClass.getDataSetFromByte
 * expects.
 */
using System.IO.Compression;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassLibrary
{
    public class ZipClass
    {
        public static byte[] Compress(byte[] data)
        {
            MemoryStream outFile = new MemoryStream();
            // Passing leaveOpen as true lets Close flush the GZip trailer while keeping the
            // MemoryStream readable. Position is then rewound to 0 before the copy.
            GZipStream zipStream = new GZipStream(outFile, CompressionMode.Compress, true);
            zipStream.Write(data, 0, data.Length);
            zipStream.Close();
            outFile.Position = 0;
            byte[] zipByteData = new byte[outFile.Length];
            outFile.Read(zipByteData, 0, (int)outFile.Length);
            return zipByteData;
        }


        #region 封包

        public static byte[] GetDataZiped(DataSet ds)
        {
            if (ds != null)
            {
                // This changes the caller's DataSet, which keeps the Binary remoting format
                // afterwards.
                ds.RemotingFormat = SerializationFormat.Binary;
                DataSetSurrogate dss = new DataSetSurrogate(ds);
                BinaryFormatter binForm = new BinaryFormatter();
                MemoryStream memStream = new MemoryStream();
                binForm.Serialize(memStream, dss);
                return ZipClass.Compress(memStream.ToArray());
            }
            return null;
        }
        #endregion
    }
}
