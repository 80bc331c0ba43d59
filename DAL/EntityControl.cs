/*
 * Wraps NHibernate so that callers can add, update, delete and query entities by class name, with
 * one session factory per mapping assembly kept in a static cache. An instance comes from
 * CreateEntityControl. Every other method opens its own short-lived session, so nothing is tracked
 * between calls. Writes run through Write inside a transaction, and reads run without one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;

namespace Command {
    /// <summary>
    /// NHibernate实体操作类:每次调用打开并关闭一个会话
    /// </summary>
    public class EntityControl {
        /// <summary>
        /// Keyed by assembly name and locked as a whole, so two threads asking for the same name
        /// build only one factory.
        /// </summary>
        private static readonly Dictionary<string, EntityControl> controls = new Dictionary<string, EntityControl>();
        private ISessionFactory factory;
        /// <summary>
        /// 按程序集名称创建实体操作类(hibernate.cfg.xml加该程序集内嵌的映射)
        /// </summary>
        public static EntityControl CreateEntityControl(string assemblyName) {
            lock (controls) {
                if (!controls.TryGetValue(assemblyName, out EntityControl control)) {
                    control = new EntityControl();
                    // Configure() reads hibernate.cfg.xml. If building throws, nothing is stored,
                    // so a later call tries again.
                    control.factory = new Configuration().Configure().AddAssembly(assemblyName).BuildSessionFactory();
                    controls[assemblyName] = control;
                }
                return control;
            }
        }
        /// <summary>
        /// 添加实体
        /// </summary>
        public void AddEntity(object entity) {
            Write(session => session.Save(entity));
        }
        /// <summary>
        /// 按主键更新实体
        /// </summary>
        public void UpdateEntity(object entity, object key) {
            Write(session => session.Update(entity, key));
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        public void DeleteEntity(object entity) {
            Write(session => session.Delete(entity));
        }
        /// <summary>
        /// 获取字段等于给定值的实体,没有则为null
        /// </summary>
        public object GetEntity(string className, string keyField, object value) {
            using (ISession session = factory.OpenSession()) {
                // UniqueResult gives null when no row matches and throws if more than one row
                // does.
                return session.CreateQuery("from " + className + " where " + keyField + " = :value").SetParameter("value", value).UniqueResult();
            }
        }
        /// <summary>
        /// 获取实体列表,where和orderBy为HQL片段,为空则不加
        /// </summary>
        public IList GetEntities(string className, string where, string orderBy) {
            // With where "isshow = 1" and orderBy "addtime desc", the query becomes "from X where
            // isshow = 1 order by addtime desc".
            string hql = "from " + className;
            if (!string.IsNullOrEmpty(where)) {
                hql += " where " + where;
            }
            if (!string.IsNullOrEmpty(orderBy)) {
                hql += " order by " + orderBy;
            }
            using (ISession session = factory.OpenSession()) {
                return session.CreateQuery(hql).List();
            }
        }
        /// <summary>
        /// 在事务中写入并提交
        /// </summary>
        private void Write(Action<ISession> work) {
            using (ISession session = factory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction()) {
                work(session);
                // If work throws, Commit is skipped, and disposing the uncommitted transaction
                // rolls it back.
                transaction.Commit();
            }
        }
    }
}
