using System;

namespace Db_Services
{
    /// <summary>
    /// 定义读取单条记录所需的委托的原型
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public delegate Object ReadOneInfoDelegate(Object item);   
}
