/*
 * Two interfaces whose methods each take a dictionary of objects keyed by string.
 */
using System.Collections.Generic;

namespace Evreto.Json {
    public interface ICoding {
        void Encode ( Dictionary<string, object> hash );
    }

    /// <summary>
    /// Implementers must supply both Encode and Decode.
    /// </summary>
    public interface IDecoding : ICoding {
        void Decode ( Dictionary<string, object> hash );
    }
}
