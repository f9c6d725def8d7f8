/*
 * Declares the generic data access contract: read all or by a guid, add and update with a bool
 * result, delete by guid, and find by id.
 */
using System; 
using System.Collections.Generic;  
using System.Linq.Expressions;

namespace Valvovo.PosSmartDevice.Data.Repositories {
    public interface IRepository<T>  
    {  
        IEnumerable<T> GetAll();
        List<T> GetAll(Guid guid);
        bool Add(T model);
        bool Update(T model);
        void Delete(Guid guid);
        T Find(Guid id);
    }  
}
