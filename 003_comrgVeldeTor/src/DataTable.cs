/*
 * Turns a protobuf-encoded byte array into a T by passing a memory stream and typeof(T) to
 * ProtobufSerializer, then casting the result.
 */
using UnityEngine;

using System.IO;

using ProtoBuf.Meta;
using ProtoBuf;
using com.rg;

public class DataTable <T> where T:new() {

	public DataTable(){
	}
	
	public T Load(byte[] bytes) {
		MemoryStream stream = new MemoryStream(bytes);
		ProtobufSerializer tSerializer = new ProtobufSerializer();
		object obj = tSerializer.Deserialize(stream , null , typeof(T));
		T result = (T)obj;
		return result;
	}

}
