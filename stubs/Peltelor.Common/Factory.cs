// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections.Generic;

namespace Peltelor.Common
{
    /// <summary>
    /// 服务工厂: 宿主按类型登记服务, 模块按类型取得服务。
    /// </summary>
    public static class Factory
    {
        private static readonly Dictionary<Type, object> vServices = new Dictionary<Type, object>();

        /// <summary>以类型 T 登记服务 (同一类型再次登记时取代前者)。</summary>
        public static void AddService<T>(T pService)
        {
            vServices[typeof(T)] = pService;
        }

        /// <summary>取得以类型 T 登记的服务, 未登记时为 null。</summary>
        public static T GetService<T>()
        {
            object vService;
            return vServices.TryGetValue(typeof(T), out vService) ? (T)vService : default(T);
        }
    }

    /// <summary>
    /// 违反业务规则时抛出的异常, 其消息直接显示给使用者。
    /// </summary>
    public class BusinessRuleException : Exception
    {
        public BusinessRuleException(string pMessage) : base(pMessage)
        {
        }
    }
}
