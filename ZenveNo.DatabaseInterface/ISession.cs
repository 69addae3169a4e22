using System;
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// One stored session of a client: the module that made it, its settings and its tests.
    /// </summary>
    public interface ISession
    {
        ModuleId Module { get; }

        string Name { get; }

        DateTime CreateDate { get; }

        Stream Settings { get; }

        /// <summary>
        /// A List&lt;ITest&gt;; callers cast it.
        /// </summary>
        IEnumerable<ITest> Tests { get; }

        void Load();

        ITest NewTest(string name);
    }
}
