using System;

namespace ZENVAREL.Droid.Entities
{
    /// <summary>
    /// Both properties stay settable after construction.
    /// </summary>
    public class State
    {
        public String Id { get; set; }
        public String Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="State"/> class.
        /// </summary>
        /// <param name="id">The id of the state.</param>
        /// <param name="name">The name of the state.</param>
        public State(String id, String name)
        {
            // Values are stored as given, with no null or empty checks.
            Id = id;
            Name = name;
        }
    }
}
