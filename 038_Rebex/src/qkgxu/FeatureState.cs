namespace qkgxu;internal enum FeatureState{Unknown,Enabled,Disabled}
