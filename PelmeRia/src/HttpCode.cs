/// <summary>
/// Names HTTP status codes, and each member's value equals its status number, so (int)HttpCode._404
/// is 404.
/// </summary>
public enum HttpCode
{
    _200 = 200,
    _201 = 201,
    _202 = 202,
    _203 = 203,
    _204 = 204,
    _301 = 301,
    _302 = 302,
    _303 = 303,
    _304 = 304,
    _305 = 305,
    _306 = 306,
    _400 = 400,
    _401 = 401,
    _402 = 402,
    _403 = 403,
    _404 = 404,
    _407 = 407,
    _415 = 415,
    _500 = 500,
    _501 = 501,
    _502 = 502,
    _503 = 503,
}
