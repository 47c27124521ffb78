using System;

namespace SharpProj
{
    /// <summary>
    /// A PROJ context, kept in its native options block. Objects created in it keep it alive.
    /// </summary>
    public unsafe class ProjContext : IDisposable
    {
        internal ProjOptionsBlock* _options;

        public ProjContext()
        {
            _options = (ProjOptionsBlock*)Module1.@new((ulong)sizeof(ProjOptionsBlock));
            *_options = default(ProjOptionsBlock);
            _options->ctx = Module1.proj_context_create();
        }

        public void Dispose()
        {
            if (_options != null)
            {
                Module1.DeleteProjOptions(_options, 1);
                _options = null;
            }
        }
    }
}
