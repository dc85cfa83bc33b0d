/*
 * Declares a native PaySDK entry point, bound through DllImport("__Internal") to code linked into
 * the app. Also holds a lazily created shared instance and a static map from tier key to product
 * string, which ShowProductList fills.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class IAPExample : MonoBehaviour {

	public static Dictionary<int ,string> productInfo = new Dictionary<int ,string>();
	
	[DllImport("__Internal")]
	public static extern void PaySDK( string identifier, string outTradeNo, string money, string productName, string produtCount, string productDescription, string extension, string accessKey);

	private static IAPExample mInstance = null;
	public static IAPExample inst{
		get{
			if(mInstance == null)
				mInstance = new IAPExample();
			return mInstance;
				}
		set{ mInstance = value;}
		                         
	}
	
	public void GetProducts (string key){

	}
	
	/// <summary>
	/// Splits s on ';' and files each entry under a key from 0 to 6 by the first pattern it
	/// contains; entries matching none are skipped. Longer patterns are checked first because "6"
	/// is inside "648" and "98" is inside "198", so "x198" gets key 4, not 3. Dictionary.Add throws
	/// if the key already exists, so a second entry with the same match, or a second call, fails.
	/// </summary>
	private void ShowProductList(string s)
	{
		if (string.IsNullOrEmpty(s)) return;
		string[] ss = s.Split(';');
		for (int i = 0; i < ss.Length; i++){
			if(ss[i].Contains("648")){
				productInfo.Add(6 , ss[i]);
			}else  if(ss[i].Contains("328")){
				productInfo.Add(5 , ss[i]);
			}else if(ss[i].Contains("198")){
				productInfo.Add(4 , ss[i]);
			}else if(ss[i].Contains("98")){
				productInfo.Add(3 , ss[i]);
			}else if(ss[i].Contains("30")){
				productInfo.Add(2 , ss[i]);
			}else if(ss[i].Contains("6")){
				productInfo.Add(1 , ss[i]);
			}else if(ss[i].Contains("1")){
				productInfo.Add(0 , ss[i]);
			}
			ss[i] = string.Empty;
		} 

	}
	
	
	
}
