namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// A custom endpoint behavior.
    /// </summary>
    internal class CustomEndpointBehavior : System.ServiceModel.Description.IEndpointBehavior
    {
        /// <summary>
        /// Custom message inspector.
        /// </summary>
        public System.Collections.Generic.IList<System.ServiceModel.Dispatcher.IClientMessageInspector> CustomMessageInspectors;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEndpointBehavior"/> class.
        /// </summary>
        public CustomEndpointBehavior()
        {
            // Starts with an empty list; ApplyClientBehavior then registers nothing unless
            // inspectors are added to the public list before the endpoint is opened.
            this.CustomMessageInspectors = new System.Collections.Generic.List<System.ServiceModel.Dispatcher.IClientMessageInspector>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomEndpointBehavior"/> class.
        /// </summary>
        /// <param name="customMessageInspector">custom message inspector.</param>
        public CustomEndpointBehavior(System.ServiceModel.Dispatcher.IClientMessageInspector customMessageInspector)
        {
            // A null inspector is rejected here, because it would otherwise be added to the client
            // runtime when the behavior is applied.
            if (customMessageInspector == null)
            {
                throw new System.ArgumentNullException(nameof(customMessageInspector));
            }

            this.CustomMessageInspectors = new System.Collections.Generic.List<System.ServiceModel.Dispatcher.IClientMessageInspector> { customMessageInspector };
        }

        /// <summary>
        /// A method for specifying dispatch behavior settings.
        /// </summary>
        /// <param name="endpoint">service endpoint.</param>
        /// <param name="endpointDispatcher">endpoint dispatcher.</param>
        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        /// <summary>
        /// Implements a modification or extension of the client across an endpoint.
        /// </summary>
        /// <param name="endpoint">The endpoint that is to be customized.</param>
        /// <param name="clientRuntime">The client runtime to be customized.</param>
        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            // Inspectors are added in list order, so for requests they run in the same order as
            // they appear here. The list is read only when WCF applies the behavior, so changes
            // made after the channel is built have no effect.
            foreach (System.ServiceModel.Dispatcher.IClientMessageInspector customMessageInspector in this.CustomMessageInspectors)
            {
                clientRuntime.MessageInspectors.Add(customMessageInspector);
            }
        }

        /// <summary>
        /// Passes data at runtime to bindings to support custom behavior.
        /// </summary>
        /// <param name="endpoint">The endpoint to modify.</param>
        /// <param name="bindingParameters">The objects that binding elements require.</param>
        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Confirms that the endpoint meets some intended criteria.
        /// </summary>
        /// <param name="endpoint">The endpoint to validate.</param>
        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint)
        {
        }
    }
}
