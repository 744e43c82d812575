namespace qkgxu;internal interface IBinaryEncodable{byte[]Encode();}
