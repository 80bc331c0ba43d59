/*
 * Gives data access for message records: each method forwards to one EntityControl created by the
 * constructor with "Model", naming the entity type by the string "Model.message".
 */
using System.Collections.Generic;
using System.Collections;
using Command;


namespace DAL {
    /// <summary>
    /// 数据操作类:消息表
    /// </summary>
    public class messageDAL {
        private EntityControl control;
        public messageDAL() {
            control = EntityControl.CreateEntityControl("Model");
        }
        /// <summary>
        /// 添加消息
        /// </summary>
        public void Add(Model.message ms) {
            control.AddEntity(ms);
        }
        /// <summary>
        /// 更新消息
        /// </summary>
        public void Update(Model.message ms) {
            // The record's own id is passed as the key, so it must be set before calling.
            control.UpdateEntity(ms, ms.id);
        }
        /// <summary>
        /// 删除消息
        /// </summary>
        public void Delete(string id) {
            // Only id is filled in on the entity handed to DeleteEntity.
            Model.message entity = new Model.message();
            entity.id = id;
            control.DeleteEntity(entity);
        }
        /// <summary>
        /// 通过主键获取消息
        /// </summary>
        public Model.message GetById(string id) {
            return (Model.message)control.GetEntity("Model.message", "id", id);
        }
        /// <summary>
        /// 获取消息列表
        /// </summary>
        public IList GetAll(string where, string orderBy) {
            // where and orderBy are passed through unchanged.
            return control.GetEntities("Model.message", where, orderBy);
        }
    }
}
