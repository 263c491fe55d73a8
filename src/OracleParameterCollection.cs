/*
 * Holds OdbcParameter objects in insertion order over CollectionBase, with typed index access and
 * a shortcut that builds a parameter from a name and value.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Collections;


namespace MyDal
{
   public class OracleParameterCollection : System.Collections.CollectionBase
    {
       public OracleParameterCollection() : base() { }

       public int Add(OdbcParameter prm) {
           return base.List.Add(prm);
        }
       /// <summary>
       /// Returns the new parameter, not its index, so callers can adjust it after adding.
       /// </summary>
       public OdbcParameter Add(String PName, object value)
       {
           OdbcParameter prm = new OdbcParameter(PName, value);
           this.Add(prm);
           return prm;
       }
       public OdbcParameter this[int Index]
       {
           get
           {
               return (OdbcParameter)base.List[Index];
           }
           set
           {
               base.List[Index] = value;
           }
       }

    }
}
