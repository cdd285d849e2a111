namespace DortaTor.Device.Control
{
    /// <summary>
    /// This class provides the base functionality of all register accesses.
    /// One register access holds informations including, but not limited to,
    /// access name and affected registers. Subclasses should simply overload
    /// the RegisterAccessBase.Run(IRegisterController) method to perform the actural
    /// register access.
    /// </summary>
    public abstract class RegisterAccessBase
    {
        /// <summary>
        /// Name
        /// </summary>
        private string _name;

        /// <summary>
        /// Affected registers
        /// </summary>
        private Register[]  _registers;

        /// <summary>
        /// Initialize a new instance of RegisterAccessBase.
        /// </summary>
        protected RegisterAccessBase(string name, params Register[] registers)
        {
            // The registers array is kept as passed, not copied, so later changes to its elements
            // show through Registers. Calling with no registers gives an empty array through
            // params, while passing null explicitly leaves Registers null.
            _name = name;
            _registers = registers;
        }

        /// <summary>
        /// Access name.
        /// </summary>
        public string Name { get { return _name; } }
        /// <summary>
        /// Affected registers
        /// </summary>
        public Register[] Registers { get { return _registers; } }
        /// <summary>
        /// Runs the access on the given register controller.
        /// </summary>
        /// <param name="controller">The controller.</param>
        abstract public void Run(IRegisterController controller);
    }
}
