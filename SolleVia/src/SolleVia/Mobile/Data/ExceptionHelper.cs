/*
 * Turns an exception and its direct inner exception into a new plain Exception whose message joins
 * both messages with a newline; null yields null.
 */
using System;

namespace SolleVia.Mobile.Data
{
    public static class ExceptionHelper
    {
		public static Exception GetFormattedException(Exception ex)
		{
			try {
            	if(ex!=null) {

					var message = ex.Message;
					if(ex.InnerException!=null) {
						message += Environment.NewLine + ex.InnerException.Message;
					}

                	return new Exception(
						message
					);
            	}else{
            	    return null;
				}
			}catch {
				return ex;
			}
        }
    }
}
