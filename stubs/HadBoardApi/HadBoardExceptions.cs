// Stand-in for the USB evaluation board API, which can't be had: the errors a board call raises.
using System;

namespace HadBoardApi.HadBoardExceptions
{
    public class BoardApiException : Exception
    {
        public BoardApiException(string message) : base(message)
        {
        }
    }

    public class BoardConnectionException : BoardApiException
    {
        public BoardConnectionException(string message) : base(message)
        {
        }
    }

    public class SpiInitRequiredException : BoardApiException
    {
        public SpiInitRequiredException(string message) : base(message)
        {
        }
    }
}
