/*
 * Orders Settings.Category objects by Name using String.Compare, for use with Sort; passing any
 * other type makes the cast throw.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace Cents2Sense
{
    class IsortCategories:IComparer  {
           
            int IComparer.Compare( Object a, Object b )  
               {
               Settings.Category c1 =(Settings.Category)a;
               Settings.Category c2=(Settings.Category)b;  
               return String.Compare(c1.Name, c2.Name);  
           }

                
   
     
        }
    }
