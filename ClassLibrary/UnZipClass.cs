/*
 * Reverses ZipClass.GetDataZiped. A GZip-compressed byte array is inflated, then deserialized with
 * a binder that admits only DataSetSurrogate and a fixed list of basic system types, and the
 * surrogate is converted back to a DataSet. Decompress and the stream reader return null on any
 * error, which getDataSetFromByte turns into an InvalidDataException.
 */
using System;
using System.IO.Compression;
using System.IO;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassLibrary
{
    public class UnZipClass
    {
        #region 解压缩数据表
        //Decompress数据解压方法
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                using (GZipStream stream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                {
                    // The compressed length serves as the read chunk size. The decompressed total
                    // may be larger, and the growing buffer handles that.
                    return EtractBytesFormStream(stream, data.Length);
                }
            }
            catch
            {
                return null;
            }
        }

        //从GZIP包提取数据
        public static byte[] EtractBytesFormStream(Stream zipStream, int dataBlock)
        {
            try
            {
                byte[] result = null;
                int sizeOfReaded = 0;
                while (true)
                {
                    // The buffer grows by one chunk plus one byte before each read. With a chunk
                    // of 100 and 250 bytes to inflate, and assuming full reads, reads of 100, 100
                    // and 50 are followed by one of 0, which ends the loop, and the array is
                    // trimmed to 250. A chunk of 0 reads nothing and returns an empty array.
                    Array.Resize(ref result, sizeOfReaded + dataBlock + 1);
                    int currentReadLen = zipStream.Read(result, sizeOfReaded, dataBlock);
                    if (currentReadLen == 0)
                        break;
                    sizeOfReaded += currentReadLen;
                }
                Array.Resize(ref result, sizeOfReaded);
                return result;
            }
            catch
            {
                return null;
            }
        }

        //得到数据包
        public static DataSet getDataSetFromByte(byte[] b)
        {
            if (b != null)
            {
                byte[] buff = Decompress(b);
                if (buff == null)
                    throw new InvalidDataException("数据包不是有效的GZIP数据");
                BinaryFormatter binForm = new BinaryFormatter();
                //只还原DataSetSurrogate及其所带的列类型和值
                binForm.Binder = new DataSetSurrogateBinder();
                return (binForm.Deserialize(new MemoryStream(buff)) as DataSetSurrogate).ConvertToDataSet();
            }
            else
                return null;
        }
        #endregion

        private class DataSetSurrogateBinder : SerializationBinder
        {
            private static readonly string[] allowedTypeNames = { "ClassLibrary.DataSetSurrogate", "System.Object", "System.Type", "System.UnitySerializationHolder",
                "System.DBNull", "System.String", "System.Boolean", "System.Char", "System.Byte", "System.SByte", "System.Int16", "System.UInt16", "System.Int32",
                "System.UInt32", "System.Int64", "System.UInt64", "System.Single", "System.Double", "System.Decimal", "System.DateTime", "System.TimeSpan", "System.Guid" };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Names beginning with ClassLibrary. must come from the assembly holding
                // DataSetSurrogate, and all others from the core library assembly. Trimming
                // trailing brackets lets arrays of listed types pass, while any other name or
                // assembly throws SerializationException.
                Assembly assembly = typeName.StartsWith("ClassLibrary.") ? typeof(DataSetSurrogate).Assembly : typeof(object).Assembly;
                if (Array.IndexOf(allowedTypeNames, typeName.TrimEnd('[', ']')) < 0 || new AssemblyName(assemblyName).Name != assembly.GetName().Name)
                    throw new SerializationException("数据包含有DataSetSurrogate以外的类型：" + typeName);
                return assembly.GetType(typeName, true);
            }
        }
    }
}
