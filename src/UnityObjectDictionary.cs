/*
 * String-to-UnityEngine.Object map with the same parallel-array layout and copy-on-change growth
 * as GameObjectDictionary. It is more lenient: a missing key logs a warning and yields null, and a
 * duplicate add is ignored rather than thrown.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UnityObjectDictionary
{
    public string[] keys = new string[0];
    public UnityEngine.Object[] values = new UnityEngine.Object[0];
    public UnityObjectDictionary() { }

    public UnityObjectDictionary( string key, UnityEngine.Object value )
    {
        this.Add( key, value );
    }

    /// <summary>
    /// Reading a missing key logs a warning and returns null. Writing a missing key throws, so new
    /// keys arrive only through Add or AddWhithoutException.
    /// </summary>
    public UnityEngine.Object this[string key]
    {
        get
        {
            int index = IndexOf( key );
            if ( index != -1 )
            {
                return values[ index ];
            }
            UnityEngine.Debug.LogWarning( key + " is not exist" );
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
    /// Performs the same lookup and warning as the indexer getter, as a named method.
    /// </summary>
    public UnityEngine.Object getItem(string objName)
    {
        int index = IndexOf(objName);
        if (index != -1)
        {
            return values[index];
        }
        UnityEngine.Debug.LogWarning(objName + " is not exist");
        return null;
    }

    /// <summary>
    /// Keeps the existing value when the key is present. In this class it behaves the same as Add.
    /// </summary>
    public void AddWhithoutException( string key, UnityEngine.Object value )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {
            return;
        }

        string[] newKeysSize = new string[ keys.Length + 1 ];
        Array.Copy( keys, newKeysSize, keys.Length );
        newKeysSize[ newKeysSize.Length - 1 ] = key;
        UnityEngine.Object[] newValuesSize = new UnityEngine.Object[ values.Length + 1 ];
        Array.Copy( values, newValuesSize, values.Length );
        newValuesSize[ newValuesSize.Length - 1 ] = value;

        keys = newKeysSize;
        values = newValuesSize;
    }

    /// <summary>
    /// A duplicate key returns without logging or throwing, so the first value stored for a key
    /// wins.
    /// </summary>
    public void Add( string key, UnityEngine.Object value )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {           
            return;
        }

        // Each add copies both arrays into ones a slot longer. Building n entries therefore costs
        // n(n-1)/2 element copies per array.
        string[] newKeysSize = new string[ keys.Length + 1 ];
        Array.Copy( keys, newKeysSize, keys.Length );
        newKeysSize[ newKeysSize.Length - 1 ] = key;
        UnityEngine.Object[] newValuesSize = new UnityEngine.Object[ values.Length + 1 ];
        Array.Copy( values, newValuesSize, values.Length );
        newValuesSize[ newValuesSize.Length - 1 ] = value;

        keys = newKeysSize;
        values = newValuesSize;
    }

    /// <summary>
    /// A missing key is a no-op. Otherwise the remaining entries keep their relative order.
    /// </summary>
    public void Remove( string key )
    {
        int index = this.IndexOf( key );
        if ( index != -1 )
        {
            string[] newKeysSize = new string[ keys.Length - 1 ];
            UnityEngine.Object[] newValuesSize = new UnityEngine.Object[ values.Length - 1 ];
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
    /// Linear, ordinal and case-sensitive scan that returns the first match, or -1.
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
