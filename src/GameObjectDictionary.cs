/*
 * Serializable string-to-GameObject map kept as two parallel public arrays, a form Unity's
 * serializer stores. Lookups scan linearly, and every add or remove replaces both arrays with new
 * ones one slot longer or shorter. The file also defines a wrapper exception and a helper that
 * hashes a file to lowercase hex MD5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GameObjectDictionary
{
    /// <summary>
    /// Entry i is keys[i] paired with values[i]. Every method assumes both arrays keep the same
    /// length.
    /// </summary>
    public string[] keys = new string[0];
    public GameObject[] values = new GameObject[0];
    public GameObjectDictionary() { }

    public GameObjectDictionary( string key, GameObject value )
    {
        this.Add( key, value );
    }

    /// <summary>
    /// Reading a missing key returns null, but writing one throws. The indexer therefore only
    /// replaces values and never adds keys.
    /// </summary>
    public GameObject this[string key]
    {
        get
        {
            int index = IndexOf( key );
            if ( index != -1 )
            {
                return values[ index ];
            }
            return null;
        }

        set
        {
            int index = IndexOf( key );
            if ( index != -1 )
            {
                values[ index ] = value;
            }
            else
            {
                throw new Exception( key + " Not Exist" );
            }
        }
    }

    /// <summary>
    /// When the key already exists, this returns silently and keeps the old value.
    /// </summary>
    public void AddWhithoutException( string key, GameObject value )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {
            return;
        }

        // Example: with two entries, new arrays of length 3 are made, the old pairs are copied to
        // slots 0 and 1, and the new pair goes into slot 2.
        string[] newKeysSize = new string[ keys.Length + 1 ];
        Array.Copy( keys, newKeysSize, keys.Length );
        newKeysSize[ newKeysSize.Length - 1 ] = key;
        GameObject[] newValuesSize = new GameObject[ values.Length + 1 ];
        Array.Copy( values, newValuesSize, values.Length );
        newValuesSize[ newValuesSize.Length - 1 ] = value;

        keys = newKeysSize;
        values = newValuesSize;
    }

    /// <summary>
    /// Unlike AddWhithoutException, a duplicate key is logged as an error, with the value as
    /// context, and then throws.
    /// </summary>
    public void Add( string key, GameObject value )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {
			Debug.LogError(key + " Already Exist", value);
            throw new Exception( key + " Already Exist" );
        }

        string[] newKeysSize = new string[ keys.Length + 1 ];
        Array.Copy( keys, newKeysSize, keys.Length );
        newKeysSize[ newKeysSize.Length - 1 ] = key;
        GameObject[] newValuesSize = new GameObject[ values.Length + 1 ];
        Array.Copy( values, newValuesSize, values.Length );
        newValuesSize[ newValuesSize.Length - 1 ] = value;

        keys = newKeysSize;
        values = newValuesSize;
    }

    /// <summary>
    /// A missing key leaves both arrays untouched.
    /// </summary>
    public void Remove( string key )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {
            string[] newKeysSize = new string[ keys.Length - 1 ];
            GameObject[] newValuesSize = new GameObject[ values.Length - 1 ];
            // j is the next write slot in the shorter arrays and skips only the removed index.
            // Removing index 1 from keys a, b, c gives a, c in the same order.
            int j = 0;
            for ( int i = 0 ; i < keys.Length ; i++ )
            {
                if ( i != index )
                {
                    newKeysSize[ j ] = keys[ i ];
                    newValuesSize[ j ] = values[ i ];
                    j += 1;
                }
            }
            keys = newKeysSize;
            values = newValuesSize;
        }
    }

    /// <summary>
    /// String equality here is ordinal and case-sensitive. The first matching position is returned,
    /// or -1 if none matches.
    /// </summary>
    public int IndexOf( string key )
    {
        for ( int i = 0 ; i < keys.Length ; i++ )
        {
            if ( keys[ i ].Equals( key ) )//关联算法
            {
                return i;
            }
        }
        return -1;
    }

    public bool ContainsKey( string key )
    {
        return IndexOf( key ) != -1;
    }
}
/// <summary>
/// Passes the message and inner exception straight to SystemException.
/// </summary>
public class CustomLuaException : SystemException
{
    public CustomLuaException(string msg, Exception ex)
        : base(msg, ex)
    {

    }
}
public class MD5Utils
{
    public MD5Utils()
    {

    }

    /// <summary>
    /// Hashes the whole file and writes each of the 16 hash bytes as two lowercase hex digits,
    /// giving 32 characters.
    /// </summary>
    public static string GetMD5HashFromFile(string fileName)
    {
        try
        {
            System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (System.Exception ex)
        {
            // Any failure, such as a missing file, is rethrown as a plain Exception carrying only
            // the original message text.
            throw new System.Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
        }
    }
}
