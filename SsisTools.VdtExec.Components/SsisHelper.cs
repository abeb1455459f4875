/*
 * Static helpers for Integration Services package code. One checks whether a value's text parses
 * as a given TypeCode. The rest build qualified variable names in Namespace::Name form and wrap
 * them as @[...] expression references, with the expression overloads calling the name builders so
 * both share one format.
 */
using Microsoft.SqlServer.Dts.Runtime;
using System;

namespace SsisTools.VdtExec.Components
{
    public class SsisHelper
    {
        /// <summary>
        /// Returns true when value.ToString() parses as dataType, using the current culture because
        /// no format provider is given. Any exception becomes false: an Int32 check passes "42" but
        /// fails "4.2", a Byte check fails "256" on overflow, and a null value fails at ToString.
        /// Object passes without touching value, even when it is null. Unsupported codes such as
        /// Empty or DBNull throw inside the try and so also return false.
        /// </summary>
        public static bool IsCastValid(TypeCode dataType, object value)
        {
            try
            {
                switch (dataType)
                {
                    case TypeCode.Boolean:
                        Boolean.Parse(value.ToString());
                        break;
                    case TypeCode.Byte:
                        byte.Parse(value.ToString());
                        break;
                    case TypeCode.Char:
                        Char.Parse(value.ToString());
                        break;
                    case TypeCode.DateTime:
                        DateTime.Parse(value.ToString());
                        break;
                    case TypeCode.Decimal:
                        Decimal.Parse(value.ToString());
                        break;
                    case TypeCode.Double:
                        Double.Parse(value.ToString());
                        break;
                    case TypeCode.Int16:
                        Int16.Parse(value.ToString());
                        break;
                    case TypeCode.Int32:
                        Int32.Parse(value.ToString());
                        break;
                    case TypeCode.Int64:
                        Int64.Parse(value.ToString());
                        break;
                    case TypeCode.SByte:
                        SByte.Parse(value.ToString());
                        break;
                    case TypeCode.Single:
                        Single.Parse(value.ToString());
                        break;
                    // Only ToString has to succeed here, so any non-null value passes.
                    case TypeCode.String:
                        value.ToString();
                        break;
                    case TypeCode.UInt16:
                        UInt16.Parse(value.ToString());
                        break;
                    case TypeCode.UInt32:
                        UInt32.Parse(value.ToString());
                        break;
                    case TypeCode.UInt64:
                        UInt64.Parse(value.ToString());
                        break;
                    case TypeCode.Object:
                        break;
                    default:
                        throw new ApplicationException("Unsupported data type specified.");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Note the argument order, name first: ("Count", "User") gives "User::Count", and a null
        /// part concatenates as empty.
        /// </summary>
        public static string GetQualifiedVariableName(string variableName, string variableNamespace)
        {
            return variableNamespace + "::" + variableName;
         }

        public static string GetQualifiedVariableName(Variable variable)
        {
            return variable.Namespace + "::" + variable.Name;
        }

        public static string GetVariableExpression(Variable variable)
        {
            return string.Format("@[{0}]", GetQualifiedVariableName(variable));
        }

        /// <summary>
        /// Expects a name already in Namespace::Name form and only adds the wrapper, so
        /// "User::Count" becomes "@[User::Count]".
        /// </summary>
        public static string GetVariableExpression(string qualifiedVariableName)
        {
            return string.Format("@[{0}]", qualifiedVariableName);
        }

        public static string GetVariableExpression(string variableName, string variableNamespace)
        {
            return string.Format("@[{0}]", GetQualifiedVariableName(variableName, variableNamespace));
        }
    }
}
