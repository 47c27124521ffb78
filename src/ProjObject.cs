using System;

namespace SharpProj
{
    /// <summary>
    /// A PROJ object owned through its native state block: the object first, then the slot that
    /// keeps the ProjContext it belongs to. Dispose releases both.
    /// </summary>
    public abstract unsafe class ProjObject : IDisposable
    {
        internal ProjStateBlock* _state;

        /// <summary>
        /// Takes ownership of pj. A null pj is PROJ's refusal: the exception carries PROJ's text.
        /// </summary>
        internal ProjObject(ProjContext ctx, PJconsts* pj)
        {
            if (pj == null)
            {
                pj_ctx* c = Module1.GetProjContext(ctx._options);
                sbyte* text = Module1.proj_context_errno_string(c, Module1.proj_context_errno(c));
                int len = 0;
                while (text != null && text[len] != 0)
                {
                    len++;
                }
                throw new ArgumentException(Module1.Utf8ToString(text, len));
            }
            _state = (ProjStateBlock*)Module1.@new((ulong)sizeof(ProjStateBlock));
            *_state = default(ProjStateBlock);
            _state->pj = pj;
            Module1.AllocContextHandle(&_state->context);
            Module1.SetContext(&_state->context, ctx);
        }

        internal ProjContext Context => Module1.GetContext(&_state->context);

        internal pj_ctx* ContextHandle => Module1.GetProjContext(Context._options);

        internal PJconsts* ProjHandle => Module1.GetProjObject(_state);

        public virtual void Dispose()
        {
            if (_state != null)
            {
                Module1.DeleteProjState(_state, 1);
                _state = null;
            }
        }
    }
}
