/*
 * Grants a menu command only when the logged-in role's right for that command equals 1. The lookup
 * key is the codon's PathName, then "/", then its "id" property. A missing key counts as 0. Any
 * exception, such as a caller that is not a Codon, gives false.
 */
using System;
using QuadeTra.Core;
using QuadeTra.SharedWinForm;

namespace QuadeTra.EmployeeManage
{
    public class MenuOpenCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition) {
            try {
                int limitRight;
                // For PathName "/Menu" and id "Work", the key is "/Menu/Work".
                if (LoginInfo.dcRoleRight.TryGetValue(((Codon)caller).PathName + "/" + ((Codon)caller).Properties["id"].ToString(), out limitRight))
                { }
                else
                    limitRight = 0;
                if (limitRight == 1)
                    return true;
                else
                    return false;
            }
            catch (Exception) {
                return false;
            }
        }
    }
}
