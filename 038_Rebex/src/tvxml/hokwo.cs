/*
 * Three factories, each taking a name, an iqfaq parent and somcl options, returning rcrgm, gtgbp
 * or iqfaq.
 */
namespace tvxml
{
	internal interface hokwo
	{
		rcrgm nuxdo(string name, iqfaq parent, somcl options);
		gtgbp yqlmk(string name, iqfaq parent, somcl options);
		iqfaq jalqo(string name, iqfaq parent, somcl options);
	}
}
