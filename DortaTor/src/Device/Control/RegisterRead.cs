/*
 * Reads one register's value from a controller and stores the result back on that register.
 */
using System;

namespace DortaTor.Device.Control
{
    public class RegisterRead : RegisterAccessBase
    {
        public RegisterRead(Register reg)
            : base("Read", reg)
        {
            if (reg == null) throw new ArgumentNullException("Register cannot be null.");
        }

        public override void Run(IRegisterController controller)
        {
            Register reg = Registers[0];
            // The register's own Address and Length decide what the controller reads.
            reg.Value = controller.Read(reg.Address, reg.Length);
        }
    }
}
