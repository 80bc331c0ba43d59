/*
 * Business-layer wrapper that hands each message add, update, delete and lookup call unchanged to
 * the one messageDAL instance its constructor creates.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
    public class messageBLL
    {
        messageDAL dal;
        public messageBLL()
        {
            dal= new messageDAL();
        }

        public void Add(message ms)
        {
            dal.Add(ms);
        }

        public void Update(message ms)
        {
            dal.Update(ms);
        }

        public void Delete(string id)
        {
            dal.Delete(id);
        }

        public message GetById(string id)
        {
            return dal.GetById(id);
        }

        /// <summary>
        /// Passes the where and orderBy strings to the data layer as given and returns its untyped
        /// IList.
        /// </summary>
        public System.Collections.IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }
    }
}
