/*
 * Queues a write of one register's value to its address, carried out through the controller passed
 * to Run.
 */
using System;

namespace DortaTor.Device.Control
{
  public class RegisterWrite : RegisterAccessBase
  {
    public RegisterWrite(Register reg) : base("Write",new Register[] { reg })
    {
      // A null register is rejected with ArgumentNullException.
      if (reg == null)
        throw new ArgumentNullException("Register cannot be null.");
    }
    public override void Run(IRegisterController controller)
    {
      Register reg = Registers[0];
      controller.Write(reg.Address,reg.Value);
    }
  }
}
