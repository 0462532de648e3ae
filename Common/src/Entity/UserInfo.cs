/*
 * Plain data holder for a user's SSO, name, department, function, cost center and CU code. It has
 * no behavior.
 */
namespace Entity
{
    public class UserInfo
    {
        public string SSO { get; set; }
        public string UserName { get; set; }
        public string Department { get; set; }
        public string FunctionName { get; set; }
        public string CostCenter { get; set; }
        public string CUCode { get; set; }
    }
}
