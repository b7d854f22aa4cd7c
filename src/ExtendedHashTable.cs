/*
 * Reverse lookups on a Hashtable: both methods scan the keys of the table passed in, not this
 * instance, and return the first key whose value Equals the one given, either as an int or as its
 * string.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public class ExtendedHashTable : System.Collections.Hashtable    
    {

        public int getKeyat(Hashtable tb, object vlue)
        {
            int ret1 =0;
            object ret;
            // When values repeat, Hashtable enumeration order, not insertion order, decides which
            // key is returned.
            foreach (object b in tb.Keys)
            {
                ret = (tb[b]);
                if (ret.Equals(vlue))
                {
                    // A non-numeric key throws FormatException; no match returns 0, which looks
                    // the same as a key of 0.
                    ret1 = int.Parse( b.ToString());
                    break;
                }
            }
            return ret1;
        }
        public string getKeyat2(Hashtable tb, object vlue)
        {
            // No match returns an empty string.
            string ret1 = "";
            object ret;
            foreach (object b in tb.Keys)
            {
                ret = (tb[b]);
                if (ret.Equals(vlue))
                {
                    ret1 = (b.ToString());
                    break;
                }
            }
            return ret1;
        }
    }
}
