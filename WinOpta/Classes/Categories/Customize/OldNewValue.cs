/*
 * Holds an old value and a new value, and checks whether a given value equals the old one. The new
 * value is only stored and returned through NewValue; compare never reads it.
 */
using System;
using Microsoft.Win32;

namespace WinOpta.Classes.Categories.Customize
{
    public class OldNewValue
    {
        private Object oldValue;
        private Object newValue;

        public OldNewValue(Object old, Object newer) 
        {
            this.oldValue = old;
            this.newValue = newer;
        }

        /// <summary>
        /// Picks the comparison by the runtime type of value and converts oldValue to match. Any
        /// failed cast, or a null oldValue, ends in a catch that returns false. For example,
        /// compare(1) with oldValue 1 is true, but with oldValue "1" the int unbox throws and the
        /// result is false. compare("1") with oldValue 1 is true because both sides go through
        /// ToString.
        /// </summary>
        public bool compare(Object value)
        {
            try
            {
                if (value is int)
                {
                    int fvalue = (int)value;
                    int activationvalue = (int)oldValue;
                    if (fvalue == activationvalue)
                    {
                        return true;
                    }
                    return false;
                }

                if (value is bool)
                {
                    bool fvalue = (bool)value;
                    bool activationvalue = (bool)oldValue;
                    if (fvalue == activationvalue)
                    {
                        return true;
                    }
                    return false;
                }
                
                if (value is string)
                {
                    string fvalue = value.ToString();
                    string activationvalue = oldValue.ToString();
                    if (fvalue == activationvalue)
                    {
                        return true;
                    }
                    return false;
                }

                // Reached for null and for types other than int, bool and string. A null value
                // matches only a null oldValue. A value of any other type, or a non-string
                // oldValue, fails the cast and returns false.
                try
                {
                    string fvalue = (string)value;
                    string activationvalue = (string)oldValue;
                    if (fvalue == activationvalue)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
                
                
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        public Object OldValue
        {
            get
            {
                return oldValue;
            }
        }

        public Object NewValue
        {
            get
            {
                return newValue;
            }
        }
    }
}
