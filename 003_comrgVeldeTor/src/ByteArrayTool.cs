/*
 * Collects bytes written one at a time into an in-memory stream and returns them as an array.
 */
using System.IO;

/// <summary>
/// 数据存储的中间对象
/// </summary>
public class ByteArrayTool
{
    //创建几个基础变量
    MemoryStream stream;
    BinaryWriter writer;
    
    //构造函数用于初始化我们的几个变量
    public ByteArrayTool()
    {
        stream = new MemoryStream(); 
        writer = new BinaryWriter(stream);
    }

    //将数据中的字节传入我们的MemoryStream中
    public void writeByte(byte value)
    {
        writer.Write(value);
    }

    //获取流中的数据
    public byte[] GetAllBytes()
    {
        byte[] bytes = new byte[stream.Length];     //我们输出的字节流长度一定是流的长度，这是一定的

        // Rewinding is needed because writes leave the position at the end. Reading leaves it at
        // the end again, so later writes append and the next call returns every byte.
        stream.Position = 0;
        stream.Read(bytes, 0, bytes.Length); //这里是实际传递字节到协议的过程，也就是值复制，为下一步的封包做准备

        return bytes;    //返回该字节流
    }
}
