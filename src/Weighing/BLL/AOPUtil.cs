using System;
using System.Collections.Generic;
using System.Reflection;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// Runs the edition hooks that StandardVer hands over by name. An edition class (StandardVer,
    /// AutoVer, OverloadVer, CardVer) takes its buttons from the PrivilegeButton properties marked
    /// with the attribute named after it (StandardVerAttribute, ...): IsAdmin puts the property name
    /// in ManageButtonString, IsWeighing in WeighingButtonString. The field hooks leave the edition
    /// with empty lists when it adds none.
    /// </summary>
    public static class AOPUtil
    {
        public static void AOP(object target, string methodName)
        {
            Type type = target.GetType();
            switch (methodName)
            {
                case "AddPrivilegeBtn":
                    var manage = new List<string>();
                    var weighing = new List<string>();
                    foreach (PropertyInfo pi in typeof(PrivilegeButton).GetProperties())
                    {
                        foreach (object attr in pi.GetCustomAttributes(false))
                        {
                            Type at = attr.GetType();
                            if (at.Name != type.Name + "Attribute") continue;
                            if ((bool)at.GetProperty("IsAdmin").GetValue(attr)) manage.Add(pi.Name);
                            if ((bool)at.GetProperty("IsWeighing").GetValue(attr)) weighing.Add(pi.Name);
                        }
                    }
                    type.GetProperty("ManageButtonString").SetValue(target, manage);
                    type.GetProperty("WeighingButtonString").SetValue(target, weighing);
                    break;
                case "AddFieldDefinition":
                    if (type.GetProperty("FieldDefinitionList").GetValue(target) == null)
                        type.GetProperty("FieldDefinitionList").SetValue(target, new List<FieldDefinitionEntity>());
                    break;
                case "AddShowFieldsView":
                    if (type.GetProperty("ShowFieldsViewList").GetValue(target) == null)
                        type.GetProperty("ShowFieldsViewList").SetValue(target, new List<ShowFieldsViewEntity>());
                    break;
            }
        }
    }
}
