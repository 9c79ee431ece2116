/*
 * An authorization step of the TokenRemoval type that drops the "Verification.Token" entry from a
 * request's parameters, leaving the rest untouched.
 */
using System.Collections.Generic;

namespace WebInstaller
{
    public sealed class TokenRemoval : AuthorizationStep
    {
        
        public override StepType GetStepType()
        {
            return StepType.TokenRemoval;
        }

        
        public override void Execute(ApiRequest context)
        {
            if (context.Parameters.ContainsKey("Verification.Token"))
                context.Parameters.Remove("Verification.Token");
        }
    }
}
