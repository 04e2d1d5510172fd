using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using EvvoVia;
using Xunit;

namespace Tests
{
    public class ZkemkeeperTests
    {
        [Fact]
        public void ClearFlagNumbersStayAsSent()
        {
            // These numbers are sent as they are, so renaming or reordering members must not
            // change them.
            Assert.Equal(5, (int)ClearFlag.UserData);
            Assert.Equal(2, (int)ClearFlag.FingerPrintTemplate);
        }

        [Fact]
        public void HandlersCarryTheTypeLibraryIdentity()
        {
            Type[] handlers = typeof(ClearFlag).Assembly.GetTypes().Where(t => t.Namespace == "zkemkeeper").ToArray();

            // Each embedded interop type needs the shared scope and its own full name for type
            // equivalence to hold.
            Assert.Equal(5, handlers.Length);
            foreach (Type handler in handlers)
            {
                TypeIdentifierAttribute identity = handler.GetCustomAttribute<TypeIdentifierAttribute>();
                Assert.Equal("fe9ded34-e159-408e-8490-b720a5e632c7", identity.Scope);
                Assert.Equal(handler.FullName, identity.Identifier);
            }
        }
    }
}
