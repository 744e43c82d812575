namespace gseug
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Represents an option for the <see cref="CommandLineParser"/> that was not assigned as part of the parse.
    /// </summary>
    public class SkippedAssignmentOption : ISkippedOption
    {
        private readonly PropertyInfo m_info;
        private readonly Object m_value;
        private readonly int m_score;

        /// <summary>
        /// Initializes a new instance of the <see cref="SkippedAssignmentOption" /> class.
        /// </summary>
        /// <param name="info">The <see cref="PropertyInfo" /> for the Property that will get the skipped assignment.</param>
        /// <param name="value">The value.</param>
        /// <param name="score">The score.</param>
        /// <exception cref="ArgumentNullException">info</exception>
        public SkippedAssignmentOption(PropertyInfo info, Object value, int score)
        {
            // Value may be null; it is checked against the property type only when reassigned, not
            // here.
            m_info = info ?? throw new ArgumentNullException(nameof(info));
            m_value = value;
            m_score = score;
        }

        /// <summary>
        /// Gets the score used to decide after a parse what the most successful parse was.
        /// </summary>
        public int Score => m_score;

        /// <summary>
        /// Reassigns the value to the property after a parse has completed.
        /// </summary>
        /// <param name="options">The options.</param>
        public void ReassignValue(Object options)
        {
            if (m_value == null)
            {
                // A null value is accepted for reference types and Nullable<T>, but not for other
                // value types.
                if (m_info.PropertyType.IsValueType && Nullable.GetUnderlyingType(m_info.PropertyType) == null)
                {
                    throw new InvalidOperationException($"Type {m_info.PropertyType.Name} is not nullable.");
                }
            }
            else if (!m_info.PropertyType.IsInstanceOfType(m_value))
            {
                throw new InvalidOperationException($"Unable to cast {m_value.GetType().Name} to {m_info.PropertyType.Name}.");
            }

            // Reached only when the checks above pass: a null value needs a reference-type
            // property, and a non-null value must already be an instance of the property type, so
            // it is assigned as-is with no conversion.
            m_info.SetValue(options, m_value);
        }
    }
}
