using System;
using System.IO.Compression;
using System.IO;
using System.Data;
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
                GZipStream stream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
                return EtractBytesFormStream(stream, data.Length);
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
                BinaryFormatter binForm = new BinaryFormatter();
                return (binForm.Deserialize(new MemoryStream(buff)) as DataSetSurrogate).ConvertToDataSet();
            }
            else
                return null;
        }
        #endregion
    }
}
