/*
 * Converts between enum members and their text labels using reflection. GetDescription turns a
 * value into its DescriptionAttribute text, or its name if there is none. GetValueFromDescription
 * does the reverse for the enum type T.
 */
#region

using System;
using System.ComponentModel;
using System.Reflection;
using UnityEngine;

#endregion

namespace VelraVel.Common.Core.Extension_Methods
{
    public static class EnumExtension
    {
        /// <summary>
        /// Get the "Custom" description of an enum.
        /// </summary>
        public static string GetDescription(this Enum en)
        {
            try
            {
                // A flags combination or an undefined number gives ToString text that names no
                // single member, so GetMember finds nothing.
                var memInfo = en.GetType().GetMember(en.ToString());

                if (memInfo.Length > 0)
                {
                    var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                    if (attrs.Length > 0)
                        return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
            // Reached when there is no attribute, or after a logged exception, so the caller
            // always gets some text.
            return en.ToString();
        }

        /// <summary>
        /// Get the enum member by its Description.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            // T must be an enum type.
            if (!type.IsEnum) throw new InvalidOperationException();

            // A member that has a description is matched only by that text and never by its name;
            // both comparisons are case-sensitive.
            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name.Equals(description))
                        return (T)field.GetValue(null);
                }
            }
            // Thrown when no member matches.
            throw new ArgumentException(@"Not found.", nameof(description));
        }
    }
}
