/*
 * Carries the progress of a named service operation as a data contract, so it can cross a WCF
 * boundary; the private setters are still filled on deserialization. Step starts at 0 in the first
 * two constructors. IncreaseStep caps Step at Max, and Complete sets it to Max. CanCancel starts
 * true and can only be switched off.
 */
using System.Runtime.Serialization;


namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    [DataContract]
    public class ServiceProgress
    {
        private const int DEFAULT_MAX = 100;
        [DataMember]
        public string Name { get; private set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public int Step { get; private set; }
        [DataMember]
        public int Max { get; private set; }
        [DataMember]
        public bool CanCancel { get; private set; }

        public ServiceProgress(string name, string message, int max = DEFAULT_MAX)
        {
            this.Name = name;
            this.Message = message;
            this.Step = 0;
            this.Max = max;
            this.CanCancel = true;
        }

        public ServiceProgress(string name, int max = DEFAULT_MAX)
        {
            this.Name = name;
            this.Max = max;
            this.Message = string.Empty;
            this.Step = 0;
            this.CanCancel = true;
        }

        /// <summary>
        /// For when the step is already known. The given step is stored without being compared to
        /// max.
        /// </summary>
        public ServiceProgress(string name, string message, int step, int max)
        {
            this.Name = name;
            this.Message = message;
            this.Step = step;
            this.Max = max;
            this.CanCancel = true;
        }

        /// <summary>
        /// Only the upper bound is enforced. With Step 90 and Max 100, adding 20 gives 100, not
        /// 110.
        /// </summary>
        public void IncreaseStep(int additionalSteps)
        {
            this.Step += additionalSteps;
            if (this.Step > Max)
            {
                this.Step = Max;
            }
        }

        public void Complete()
        {
            this.Step = this.Max;
        }
        
        public void DisableCancel()
        {
            this.CanCancel = false;
        }
    }
}
